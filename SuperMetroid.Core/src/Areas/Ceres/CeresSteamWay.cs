/*
 * Builds the four directions a Ceres steam vent can blow in, each from its own seven frames. Each
 * direction's animations are derived once, when its static instance is built. The constructor
 * chains three CeresSteamAnimations calls, each taking the previous result, so every way carries
 * matching segments, per-segment animations and an activation playback.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// One direction a Ceres steam vent can blow, with the animations built from that direction's frames.
/// </summary>
[StateGraph]
internal sealed partial class CeresSteamWay
{
    /// <summary>
    /// Each way's list keeps one order: the plain frame, then three jet frames, then three plume
    /// frames, so the four ways differ only in direction.
    /// </summary>
    internal static CeresSteamWay Up { get; } = new(
    [
        EnemyFrameId.CeresSteamUp,
        EnemyFrameId.CeresSteamUpJetBursting,
        EnemyFrameId.CeresSteamUpJetLengthening,
        EnemyFrameId.CeresSteamUpJetFull,
        EnemyFrameId.CeresSteamUpPlumeDrifting,
        EnemyFrameId.CeresSteamUpPlumeScattering,
        EnemyFrameId.CeresSteamUpPlumeFading,
    ]);

    internal static CeresSteamWay Left { get; } = new(
    [
        EnemyFrameId.CeresSteamLeft,
        EnemyFrameId.CeresSteamLeftJetBursting,
        EnemyFrameId.CeresSteamLeftJetLengthening,
        EnemyFrameId.CeresSteamLeftJetFull,
        EnemyFrameId.CeresSteamLeftPlumeDrifting,
        EnemyFrameId.CeresSteamLeftPlumeScattering,
        EnemyFrameId.CeresSteamLeftPlumeFading,
    ]);

    internal static CeresSteamWay Down { get; } = new(
    [
        EnemyFrameId.CeresSteamDown,
        EnemyFrameId.CeresSteamDownJetBursting,
        EnemyFrameId.CeresSteamDownJetLengthening,
        EnemyFrameId.CeresSteamDownJetFull,
        EnemyFrameId.CeresSteamDownPlumeDrifting,
        EnemyFrameId.CeresSteamDownPlumeScattering,
        EnemyFrameId.CeresSteamDownPlumeFading,
    ]);

    internal static CeresSteamWay Right { get; } = new(
    [
        EnemyFrameId.CeresSteamRight,
        EnemyFrameId.CeresSteamRightJetBursting,
        EnemyFrameId.CeresSteamRightJetLengthening,
        EnemyFrameId.CeresSteamRightJetFull,
        EnemyFrameId.CeresSteamRightPlumeDrifting,
        EnemyFrameId.CeresSteamRightPlumeScattering,
        EnemyFrameId.CeresSteamRightPlumeFading,
    ]);

    /// <summary>
    /// Private, so these four instances are the only ways that can exist.
    /// </summary>
    private CeresSteamWay(IReadOnlyList<EnemyFrameId> puff)
    {
        Segments = CeresSteamAnimations.Blowing(puff);
        // Needs Segments set first, since the animations are built from it.
        StartingAt = CeresSteamAnimations.StartingAt(Segments);
        // Runs last, as the activation playback is built from the animations just made.
        Activation = CeresSteamAnimations.ActivationOf(StartingAt);
    }

    /// <summary>
    /// What this vent may show, built from this way's frames.
    /// </summary>
    internal AnimationSegments<CeresSteamSegment, EnemyFrameId, CeresSteamCueKind> Segments { get; }

    /// <summary>The animation that starts at each segment.</summary>
    internal IReadOnlyDictionary<CeresSteamSegment, Animation<CeresSteamSegment>> StartingAt { get; }

    /// <summary>The playback this way's vent runs when it activates.</summary>
    internal AnimationPlayback<CeresSteamSegment> Activation { get; }
}
