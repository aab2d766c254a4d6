/*
 * Defines the Bull enemy through four parts: fixed motion constants, per-spawn settings, a mutable
 * state object and the entity that links the game's AI, animation and hit hooks to static
 * BullBehavior routines. The entity owns one BullEnemyState and passes it, along with its settings
 * and place, to those routines on each AI or animation update. Shot and bomb hits that match the
 * Bull's own reaction go to kick handlers that change that same state. Any other reaction falls
 * back to the base enemy behaviour.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Bull;

/// <summary>
/// Shared Bull motion constants.
/// </summary>
public static partial class BullMovementDefinitions
{
    internal const int StepHalvings = 1;

    internal const int MovementDelay = 16;

    internal const int ShotReactionGuardDuration = 48;

    /// <summary>
    /// The amount is three thirty-seconds of a pixel, built with the same fixed-point type as the
    /// speeds.
    /// </summary>
    internal static readonly SignedEightEight AccelerationStep =
        SignedEightEight.FromPixelFraction(3, 32);

    internal static readonly SignedEightEight ShotKickAcceleration =
        SignedEightEight.FromPixels(1);

    internal static readonly SignedEightEight ShotKickSpeed =
        SignedEightEight.FromPixels(6);

    internal static TrigonometryAngle OffTargetTurn { get; } =
        TrigonometryAngle.Zero.TurnedBySteps(48);

    /// <summary>
    /// Angles use a 256-step circle where Right is 0, down is 64, Left is 128 and up is 192. Both
    /// down-facing entries share 64 and both up-facing entries share 192, so facing only changes
    /// the angle for diagonal and horizontal shots.
    /// </summary>
    internal static readonly SamusProjectileDirectionMap<TrigonometryAngle> ShotAngles =
        new(
            UpFacingRight: new TrigonometryAngle(192),
            UpRight: new TrigonometryAngle(224),
            Right: new TrigonometryAngle(0),
            DownRight: new TrigonometryAngle(32),
            DownFacingRight: new TrigonometryAngle(64),
            DownFacingLeft: new TrigonometryAngle(64),
            DownLeft: new TrigonometryAngle(96),
            Left: new TrigonometryAngle(128),
            UpLeft: new TrigonometryAngle(160),
            UpFacingLeft: new TrigonometryAngle(192));

    /// <summary>
    /// Reuses the straight-up shot angle of 192.
    /// </summary>
    internal static readonly TrigonometryAngle BombKickAngle =
        ShotAngles.UpFacingRight;
}

internal sealed partial record BullSpawnSettings(
    BullSpeedIntervals Intervals,
    SignedEightEight MaximumSpeed
) : EnemySpawnSettings;

/// <summary>
/// Stores the Bull's timers, motion values and animation playback.
/// </summary>
public sealed partial class BullEnemyState : IStateGraphNode
{
    public UpdateCountdown ActivationTimer { get; internal set; } =
        UpdateCountdown.Ended();

    public UpdateCountdown AccelerationIntervalTimer { get; internal set; } =
        UpdateCountdown.Ended();

    /// <summary>
    /// Only the remaining shot-reaction guard time carries over from the previous state. With a
    /// null previous state the guard starts at 0 updates, so it is not running. Every other
    /// property starts at its initializer or default value.
    /// </summary>
    internal BullEnemyState(BullEnemyState? previous, BullAction action)
    {
        Action = action;
        ShotReactionDisableTimer =
            UpdateCountdown.For(previous?.ShotReactionDisableTimer.UpdatesLeft ?? 0);
    }

    public BullAction Action
    {
        get;
        internal set;
    }

    /// <summary>Current speed increment.</summary>
    internal SignedEightEight Acceleration
    {
        get;
        set;
    }

    /// <summary>Change applied to the acceleration on each acceleration or deceleration.</summary>
    public SignedEightEight AccelerationDelta
    {
        get;
        internal set;
    }

    public SignedEightEight Speed
    {
        get;
        internal set;
    }

    internal bool IsBelow(SignedEightEight maximumSpeed) => Speed < maximumSpeed;

    /// <summary>
    /// Deceleration can end once acceleration is used up, even while speed is still nonzero.
    /// </summary>
    internal bool HasStopped => Speed.IsZero || Acceleration <= SignedEightEight.Zero;

    /// <summary>
    /// Acceleration grows before it is added, so speed rises faster on each call. With delta 1 and
    /// both values at 0, three calls give acceleration 1, 2, 3 and speed 1, 3, 6.
    /// </summary>
    internal void Accelerate()
    {
        Acceleration += AccelerationDelta;
        Speed += Acceleration;
    }

    /// <summary>
    /// This mirrors Accelerate. Starting from acceleration 3 and speed 6 with delta 1, three calls
    /// give acceleration 2, 1, 0 and speed 4, 3, 3. HasStopped then turns true because acceleration
    /// has reached zero, even though speed is still 3.
    /// </summary>
    internal void Decelerate()
    {
        Acceleration -= AccelerationDelta;
        Speed -= Acceleration;
    }

    public RotationAngle AngleToSamus
    {
        get;
        internal set;
    }

    /// <summary>Actual movement angle.</summary>
    public TrigonometryAngle Angle
    {
        get;
        internal set;
    }

    internal AnimationPlayback<BullSegment> Playback { get; set; }

    /// <summary>True while the shot-reaction guard timer is running.</summary>
    public bool ShotReactionDisabled => ShotReactionDisableTimer.IsRunning;

    public UpdateCountdown ShotReactionDisableTimer { get; internal set; }
}

internal sealed partial class BullEntity :
    CommonParticipationEnemyEntity,
    IEnemyAi,
    IEnemyTypedAnimation,
    IEnemyPrivateShotReaction
{
    /// <summary>
    /// The single state instance that every BullBehavior call made by this entity reads and
    /// changes.
    /// </summary>
    private readonly BullEnemyState state;

    public BullEntity(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BullSpawnSettings settings,
        BullEnemyState state) : base(occupant, place, common)
    {
        Settings = settings;
        this.state = state;
    }

    /// <summary>
    /// Builds the initial state from the species before handing it to the main constructor.
    /// </summary>
    internal BullEntity(
        BullBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BullSpawnSettings settings) :
        this(
            occupant,
            place,
            common,
            settings,
            species.InitializeBull(settings, place))
    {
    }

    internal BullSpawnSettings Settings { get; }

    internal void KickFromUndamagingHit(EnemyBombHitContext context) =>
        BullBehavior.KickFromUndamagingBomb(context, state);

    internal void KickFromUndamagingHit(EnemyShotHitContext context) =>
        BullBehavior.KickFromUndamagingShot(context, state);

    public void RunMainAi(IEnemyAiFrame frame) =>
        BullBehavior.RunBullMain(Settings, Place, state, frame.Samus);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        BullBehavior.AdvanceBullAnimation(Place, state);

    /// <summary>
    /// Uses the Bull's own reaction only when the occupant's definition selects the Bull shot
    /// reaction.
    /// </summary>
    public override EnemyShotReaction ShotReaction =>
        Occupant.Definition.Shot == BullReactions.Shot ?
            OwnShot : base.ShotReaction;

    /// <summary>
    /// Created on first read and kept in the property's backing field, so later reads return the
    /// same reaction instance.
    /// </summary>
    private EnemyShotReaction OwnShot =>
        field ??= BullBehavior.ShotReaction(KickFromUndamagingHit);

    private EnemyBombReaction OwnBomb =>
        field ??= BullBehavior.BombReaction(KickFromUndamagingHit);

    /// <summary>
    /// Chooses the Bull's bomb reaction by the context's selected shot, not by the occupant's
    /// definition.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        context.SelectedShot == BullReactions.Shot ?
            OwnBomb : base.CommonBombDamageReaction(context);

    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        reaction == BullReactions.Shot;
}

internal static partial class BullReactions
{
    internal static EnemyReaction Shot { get; } =
        EnemyReaction.OfSpecies("Bull.Shot");
}
