/*
 * Holds the mutable state of the Crocomire boss fight: where the body and tongue sit, their
 * animation playbacks, the current death stage, and the vertical motion values. The state also
 * serves boss-body display through IBossBodyShowing, with a placement taken from the body
 * position. The death stage moves along CrocomireDeathStageDefinitions.Stages, either one step at
 * a time or straight to the final stage. Vertical motion is restarted through StartVerticalMotion,
 * which resets the speed and carry before it sets a new acceleration.
 */
namespace SuperMetroid.Core.Bosses.Crocomire;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Spatial;

public sealed partial class CrocomireEnemyState : IBossBodyShowing {
    /// <summary>
    /// Only the tongue place passes through Ensure.NotNull; the occupant and body place are stored
    /// as given.
    /// </summary>
    internal CrocomireEnemyState(
        RoomEnemyOccupant bodyOccupant,
        RoomEnemyPlace body,
        RoomEnemyPlace tongue) {
        BodyOccupant = bodyOccupant;
        Body = body;
        Tongue = Ensure.NotNull(tongue);
        BodyParts = new BossBodyParts(BossBodyOwner.Crocomire);
    }

    internal BossBodyParts BodyParts { get; }

    public RoomEnemyOccupant BodyOccupant { get; }

    public RoomEnemyPlace Body { get; }

    internal CrocomireColours Colours { get; } = new();

    public CrocomireDeathState Death { get; } = new();

    /// <summary>
    /// Display placement is the whole-pixel part of the body position.
    /// </summary>
    Position16<RoomPixels>? IBossBodyShowing.BodyPlacement => Body.Position.Whole;

    /// <summary>
    /// The body is reported as never hidden.
    /// </summary>
    bool IBossBodyShowing.BodyHidden => false;

    internal AnimationPlayback<CrocomireBodySegment> BodyPlayback { get; set; }
        = new(
            CrocomireBodyAnimations.StartingWith(
                CrocomireBodyAnimation.IdleSway),
            AnimationPlace.StartOfAnimation);

    internal EnemyFrameId? BodyFrame { get; set; }

    internal bool SkeletonHasCollapsed { get; private set; }

    /// <summary>
    /// No member here clears this flag once it has been set.
    /// </summary>
    internal void MarkSkeletonCollapsed() {
        SkeletonHasCollapsed = true;
    }

    internal AnimationPlayback<CrocomireTongueSegment> TonguePlayback { get; set; }
        = new(
            CrocomireAnimations.TongueStartingWith(
                CrocomireTongueSegment.Fight),
            AnimationPlace.StartOfAnimation);

    public RoomEnemyPlace Tongue { get; }

    /// <summary>
    /// Starts at the first entry of Stages.
    /// </summary>
    internal ListStep<CrocomireDeathStage> DeathStage { get; set; }
        = ListStep<CrocomireDeathStage>.FirstOf(
            CrocomireDeathStageDefinitions.Stages);

    internal void AdvanceDeathStage() {
        DeathStage = DeathStage.FollowingToRest;
    }

    internal void RestAsCorpse() {
        // Jumps to the last stage; with five stages, for example, this is index 4.
        DeathStage = ListStep<CrocomireDeathStage>.At(
            CrocomireDeathStageDefinitions.Stages,
            CrocomireDeathStageDefinitions.Stages.Count - 1);
    }

    public CrocomireAwaitedStepBack StepBack { get; } = new();

    public CrocomirePhase Phase { get; internal set; }

    private int stepCounter;
    public int StepCounter {
        get => stepCounter;
        // Negative values go through Ensure.AtLeastZero rather than being stored unchecked.
        internal set => stepCounter = Ensure.AtLeastZero(value);
    }

    public BossCountdown DeathStageWait { get; } =
        new();

    internal ListStep<CrocomireRumbleOscillation>? RumbleOscillation { get; set; }

    public bool RumbleTowardExtreme { get; internal set; }

    public SignedSixteenSixteen VerticalAcceleration { get; internal set; }

    public SignedEightEight VerticalSpeed { get; internal set; }

    public int ShotsSpat { get; internal set; }

    public PixelFractionCarry VerticalTravelCarry { get; internal set; }

    internal SignedSixteenSixteen SkeletonVelocity { get; set; }

    internal void StartVerticalMotion(
        SignedSixteenSixteen acceleration) {
        // Speed and fractional carry are zeroed first, so the new motion does not inherit leftover
        // sub-pixel travel from earlier movement.
        VerticalSpeed = SignedEightEight.Zero;
        VerticalTravelCarry = PixelFractionCarry.None;
        VerticalAcceleration = acceleration;
    }
}
