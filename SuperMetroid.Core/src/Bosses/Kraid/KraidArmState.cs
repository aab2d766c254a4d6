/*
 * Tracks how far Kraid's arm is through its swing. Started maps each new animation segment to
 * before-pause, past-pause or stationary, and BeginSwing and ReachPause set the stage directly.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.Kraid;

public sealed partial class KraidArmState : KraidAnimatedPartState
{
    private KraidArmSwing swing;

    internal KraidArmState(
        KraidEnemyState kraid,
        SuperMetroid.Core.Enemies.RoomEnemyPlace place)
        : base(kraid, place, KraidPartSegment.ArmRisingOrSinking)
    {
    }

    /// <summary>
    /// Both swing stages count as a normal swing; only Stationary does not.
    /// </summary>
    internal bool SwingsNormally => swing != KraidArmSwing.Stationary;
    internal bool YetToPause => swing == KraidArmSwing.BeforePause;

    internal void BeginSwing() => swing = KraidArmSwing.BeforePause;
    internal void ReachPause() => swing = KraidArmSwing.PastPause;

    private protected override void Started(KraidPartSegment segment)
    {
        // ArmNormal is in both tables, so BeforePause must be tested first: ArmNormal gives
        // BeforePause, ArmNormalPause gives PastPause, and any other segment gives Stationary.
        swing = KraidArmSwingDefinitions.BeforePause.Contains(segment)
            ? KraidArmSwing.BeforePause
            : KraidArmSwingDefinitions.NormalSwing.Contains(segment)
                ? KraidArmSwing.PastPause
                : KraidArmSwing.Stationary;
    }
}

internal static partial class KraidArmSwingDefinitions
{
    internal static readonly KraidPartSegment[] NormalSwing =
    [
        KraidPartSegment.ArmNormal,
        KraidPartSegment.ArmNormalPause,
    ];

    internal static readonly KraidPartSegment[] BeforePause =
    [
        KraidPartSegment.ArmNormal,
    ];
}
