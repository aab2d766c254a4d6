/*
 * Holds the Botwoon boss's mutable state that persists between frames, including phase, movement
 * and head action, a set of countdowns, health figures and the shading derived from them, hole
 * flags, death progress, and the body segment list with its position history buffers. Setters are
 * internal, so other code in the assembly advances this state while outside callers can only read
 * it.
 */
using SuperMetroid.Core.Bosses.Botwoon.Artwork;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>Mutable cross-frame chronology and body state. No ECS/Raylib forms.</summary>
public sealed partial class BotwoonEnemyState : IStateGraphNode
{
    public BotwoonPhase Phase { get; internal set; }
    public BotwoonMovement Movement { get; internal set; } = BotwoonMovement.MoveTowardHole;
    public BotwoonHeadAction HeadAction { get; internal set; }
    public int RingIndex { get; internal set; }
    public BossCountdown OpeningWait { get; } = new();
    public BossCountdown SpitCooldown { get; } = new();
    public BossCountdown PreFallWait { get; } = new();
    public QuadraticSpeedCurvePlace FallPlace { get; internal set; }
    /// <summary>
    /// Starts as already ended, so no wall sequence is running until a new countdown is assigned.
    /// </summary>
    public UpdateCountdown WallSequence { get; internal set; } = UpdateCountdown.Ended();
    public BossCountdown LargeExplosionWait { get; } = new();
    public BossCountdown SmallExplosionWait { get; } = new();
    public BotwoonSpeedStage SpeedStage { get; internal set; } = BotwoonSpeedStageDefinitions.Full;
    public BotwoonHole TargetHole { get; internal set; }
    public RotationAngle MovementAngle { get; internal set; }
    public RotationAngle SpitAngle { get; internal set; }
    /// <summary>
    /// Head animation begins at the start of the sequence that opens with the Hidden segment.
    /// </summary>
    internal AnimationPlayback<BotwoonHeadAnimationSegment> HeadPlayback { get; set; } = new(BotwoonAnimations.HeadStartingWith(BotwoonHeadAnimationSegment.Hidden), AnimationPlace.StartOfAnimation);
    /// <summary>
    /// Uses the health-band shade while a band is set; a null band falls back to standard shading.
    /// </summary>
    internal PictureShading BodyShading => HealthBand is { } band ? PictureShading.Shaded(BotwoonShades.Health(band)) : PictureShading.Standard;
    public BotwoonHealthBand? HealthBand { get; internal set; }
    public int StartingHealth { get; internal set; }
    /// <summary>
    /// Integer division truncates, so a starting health of 3001 gives a half of 1500 and a quarter
    /// of 750.
    /// </summary>
    internal int HalfHealth => StartingHealth / 2;
    internal int QuarterHealth => StartingHealth / 4;
    public bool InsideHole { get; internal set; }
    public bool PreviousInsideHole { get; internal set; }
    public bool HoleLatch { get; internal set; }
    public bool InitialAction { get; internal set; }
    public BotwoonDeathProgress Death { get; internal set; }
    public bool ExitTransitionComplete { get; internal set; }
    public bool LastBodySegmentLanded { get; internal set; }
    public int? SavedHoleRingIndex { get; internal set; }
    internal IReadOnlyList<BotwoonSegmentState> Body { get; private set; } = [];
    internal Position16<RoomPixels>[] History { get; } = new Position16<RoomPixels>[256];
    internal Position16<RoomPixels>[] HeadHistory { get; } = new Position16<RoomPixels>[4];
    /// <summary>
    /// Rejects a null list and keeps the reference it is given.
    /// </summary>
    internal void HoldBody(IReadOnlyList<BotwoonSegmentState> body) => Body = Ensure.NotNull(body, nameof(body));
}
