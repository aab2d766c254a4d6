/*
 * Holds the mutable state of one falling tube piece: its animation playback, current action, floor
 * Y, fall speed and smoke progress. The two countdowns are get-only, so each keeps one instance
 * that is changed in place and never replaced.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainFallingTubeState
{
    internal MotherBrainFallingTubeState(
        MotherBrainTubePiece piece,
        MotherBrainTubeAction action)
    {
        // Playback starts on the piece's starting animation. FloorY and FallSpeed keep their
        // default values until they are set.
        Playback = MotherBrainTubeAnimations.Starting(piece);
        Action = action;
    }

    public AnimationPlayback<MotherBrainTubePiece> Playback { get; internal set; }
    public MotherBrainTubeAction Action { get; internal set; }
    public int FloorY { get; internal set; }
    public SignedEightEight FallSpeed { get; internal set; }
    public BossCountdown SmokeDelay { get; } = new();
    /// <summary>
    /// The smoke puff step starts at the first entry of SmokeXOffsets.
    /// </summary>
    public ListStep<int> SmokePuff { get; internal set; } =
        ListStep<int>.FirstOf(MotherBrainTubeCollapseDefinitions.SmokeXOffsets);
    public BossCountdown FallDelay { get; } = new();
}
