using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// One Etecoon's spawn request: just which route it runs.
/// </summary>
internal sealed partial record EtecoonSpawnSettings(
    EtecoonRoute Route) : EnemySpawnSettings;

/// <summary>
/// A step of running, named by poses: stretched, bunched and pushing off.
/// </summary>
internal sealed partial record EtecoonStride(
    EnemyFrameId Stretched,
    EnemyFrameId Bunched,
    EnemyFrameId PushingOff)
{
    /// <summary>
    /// The poses in stride order — stretched, bunched, pushing off,
    /// bunched.
    /// </summary>
    internal IReadOnlyList<EnemyFrameId> Poses => [Stretched, Bunched, PushingOff, Bunched];

    /// <summary>
    /// Left and Right are built once and shared. Each uses only its own side's frames, because
    /// mixing them would flip the Etecoon's facing mid-stride.
    /// </summary>
    internal static EtecoonStride Left { get; } = new(
        Stretched: EnemyFrameId.EtecoonRunningLeftStretched,
        Bunched: EnemyFrameId.EtecoonRunningLeftBunched,
        PushingOff: EnemyFrameId.EtecoonRunningLeftPushingOff);

    internal static EtecoonStride Right { get; } = new(
        Stretched: EnemyFrameId.EtecoonRunningRightStretched,
        Bunched: EnemyFrameId.EtecoonRunningRightBunched,
        PushingOff: EnemyFrameId.EtecoonRunningRightPushingOff);
}

/// <summary>
/// The Etecoon's timing values, in ticks, and its falling speed cap.
/// </summary>
internal static partial class EtecoonTimingDefinitions
{
    internal const int FlexDuration = 256;

    internal const int HopCrouch = 11;

    internal const int FaceSamusPause = 32;

    internal const int WallPause = 8;

    internal const int CrestHold = 3;

    /// <summary>
    /// The cap is five whole pixels, given through FromWholePixels so it stays in pixels rather
    /// than a raw fixed-point number.
    /// </summary>
    internal static readonly SignedSixteenSixteen FallingSpeedCap =
        SignedSixteenSixteen.FromWholePixels(5);
}
