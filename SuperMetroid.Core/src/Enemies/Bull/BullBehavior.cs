using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Bull;

/// <summary>
/// A Bull: an immune enemy that waits, takes its angle toward Samus's center, accelerates along that
/// angle and decelerates once Samus is too far off target. Undamaging hits kick it away.
/// </summary>
internal sealed partial class BullBehavior : IEnemySpecies, IEnemySpawnFactory<BullSpawnSettings>, IEnemyEntityFactory
{
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Bull];

    /// <summary>The species' own place inheritance (see <see cref="PlaceInheritance{TState}"/>).</summary>
    private readonly PlaceInheritance<BullEnemyState> _inheritance;

    internal BullBehavior(PlaceInheritance<BullEnemyState> inheritance)
    {
        _inheritance = inheritance;
    }

    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        BullSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new BullEntity(this, occupant, place, common, settings));

    /// <summary>The movement state a spawn starts from: waiting, idle animation, and the acceleration
    /// interval and activation wait armed.</summary>
    internal BullEnemyState InitializeBull(BullSpawnSettings settings, RoomEnemyPlace place)
    {
        // A spawn always begins in MovementDelay, so it waits out the activation timer before its
        // first aim.
        var state = EnemyCompositeListing.Inherit(_inheritance, place, previous => new BullEnemyState(
            previous,
            BullAction.MovementDelay));
        state.Playback = EnemyAnimationPlayback.Start(place, BullAnimations.StartingWith(BullSegment.Idle));
        state.AccelerationIntervalTimer = UpdateCountdown.For(settings.Intervals.Acceleration);
        state.ActivationTimer = UpdateCountdown.For(16);
        return state;
    }

    // The bodies of the movement actions, by action.
    private static IdentityTable<BullAction, Action<BullSpawnSettings, RoomEnemyPlace, BullEnemyState, Samus.SamusState>>? _actionVectors;

    private static IdentityTable<BullAction, Action<BullSpawnSettings, RoomEnemyPlace, BullEnemyState, Samus.SamusState>> RunBullMainForBullAction =>
        _actionVectors ??= new IdentityTable<BullAction, Action<BullSpawnSettings, RoomEnemyPlace, BullEnemyState, Samus.SamusState>>(
            new Dictionary<BullAction, Action<BullSpawnSettings, RoomEnemyPlace, BullEnemyState, Samus.SamusState>>
            {
                [BullAction.MovementDelay] = (_, _, state, _) =>
                {
                    // The timer is re-armed to 16 the moment it ends, and nothing steps it outside
                    // MovementDelay. Every later wait after a stop therefore lasts the same count
                    // as the first.
                    if (state.ActivationTimer.StepEnds())
                    {
                        state.ActivationTimer = UpdateCountdown.For(16);
                        state.Action = BullAction.TargetSamus;
                    }
                },
                [BullAction.TargetSamus] = (_, place, state, samus) =>
                {
                    // The heading is fixed here for the whole run. During Accelerating only
                    // AngleToSamus is refreshed, and only to test the off-target limit.
                    state.AngleToSamus = CalculateBullAngleToSamus(place, samus);
                    state.Angle = state.AngleToSamus.ToTrigonometryAngle();
                    state.Action = BullAction.Accelerating;
                    state.AccelerationDelta = BullMovementDefinitions.AccelerationStep;
                },
                [BullAction.Accelerating] = (settings, place, state, samus) =>
                {
                    // At or above the maximum speed the interval timer is not stepped either. It
                    // resumes from its remaining count if the speed drops below the maximum.
                    if (state.IsBelow(settings.MaximumSpeed))
                    {
                        AccelerateBull(settings, state);
                    }

                    // The off-target test below uses the position after this update's move.
                    MoveBull(place, state);
                    TriggerBullDecelerationIfOffTarget(place, state, samus);
                },
                [BullAction.Decelerating] = (settings, place, state, samus) =>
                {
                    // The stop check comes before moving, so the update that ends the slide does
                    // not move. Clearing all three values lets the next aimed run start from rest,
                    // whatever a kick or deceleration left behind.
                    if (state.HasStopped)
                    {
                        state.Action = BullAction.MovementDelay;
                        state.Acceleration = SignedEightEight.Zero;
                        state.AccelerationDelta = SignedEightEight.Zero;
                        state.Speed = SignedEightEight.Zero;
                        return;
                    }

                    // This move uses the speed from the previous update; the deceleration step
                    // applies from the next update.
                    MoveBull(place, state);
                    DecelerateBull(settings, state);
                },
            });

    /// <summary>Steps the shot-reaction timer, then runs the current action.</summary>
    internal static void RunBullMain(BullSpawnSettings bullSpawnSettings, RoomEnemyPlace place, BullEnemyState state, Samus.SamusState samus)
    {
        // Stepped on every update whatever the action, so the 48-update reaction lockout runs down
        // even while the bull slides or waits.
        state.ShotReactionDisableTimer.Step();
        RunBullMainForBullAction[state.Action](bullSpawnSettings, place, state, samus);
    }

    /// <summary>The negated aim angle of the x/y offsets to Samus's center.</summary>
    private static RotationAngle CalculateBullAngleToSamus(RoomEnemyPlace place, Samus.SamusState samus)
    {
        Offset16<RoomPixels> toSamus = new(
            DistanceAcrossRoomEdge.Apart(samus.Position.X.Whole, place.Position.X.Whole),
            DistanceAcrossRoomEdge.Apart(samus.Position.Y.Whole, place.Position.Y.Whole));
        return (TrigonometryAngle.Zero - EnemyMath.CalculateAimAngle(toSamus)).ToAngle();
    }

    /// <summary>When the interval counter ends it is re-armed and the acceleration steps up.</summary>
    private static void AccelerateBull(BullSpawnSettings bullSpawnSettings, BullEnemyState state)
    {
        if (!state.AccelerationIntervalTimer.StepEnds())
        {
            return;
        }

        state.AccelerationIntervalTimer = UpdateCountdown.For(bullSpawnSettings.Intervals.Acceleration);
        state.Accelerate();
    }

    /// <summary>The same re-arm and step, in the opposite direction.</summary>
    private static void DecelerateBull(BullSpawnSettings bullSpawnSettings, BullEnemyState state)
    {
        if (!state.AccelerationIntervalTimer.StepEnds())
        {
            return;
        }

        state.AccelerationIntervalTimer = UpdateCountdown.For(bullSpawnSettings.Intervals.Deceleration);
        state.Decelerate();
    }

    /// <summary>A turn to Samus at or beyond the off-target limit starts the deceleration.</summary>
    private static void TriggerBullDecelerationIfOffTarget(RoomEnemyPlace place, BullEnemyState state, Samus.SamusState samus)
    {
        state.AngleToSamus = CalculateBullAngleToSamus(place, samus);
        if (BullOffTargetTurn.Of(state.Angle, state.AngleToSamus.ToTrigonometryAngle()) < BullMovementDefinitions.OffTargetTurn)
        {
            return;
        }

        // The interval timer is not re-armed here. The first deceleration step comes when the
        // count left over from the acceleration interval ends, and only later steps use the
        // deceleration interval.
        state.Action = BullAction.Decelerating;
        state.AccelerationDelta = BullMovementDefinitions.AccelerationStep;
    }

    /// <summary>x moves by the component a quarter turn past the angle, y by the angle's own component,
    /// each scaled by the speed.</summary>
    internal static void MoveBull(RoomEnemyPlace place, BullEnemyState state)
    {
        place.Position = place.Position.WithX(
            AddBullComponent(place.Position.X, state.Angle.TurnedBy(TrigonometryAngle.QuarterTurn), state.Speed));
        place.Position = place.Position.WithY(AddBullComponent(place.Position.Y, state.Angle, state.Speed));
    }

    private static FixedCoordinate AddBullComponent(
        FixedCoordinate position,
        TrigonometryAngle angle,
        SignedEightEight speed) =>
        position.MovedBy(BullStep(UnitComponent.CoarseFineSineOf(angle), speed));

    /// <summary>The share of the speed's magnitude, halved, and taken backward when the share is
    /// negative.</summary>
    internal static SignedSixteenSixteen BullStep(UnitComponent share, SignedEightEight speed)
    {
        // Direction comes only from the share's sign. A negative speed would flip it a second
        // time, so it is refused instead of silently moving the bull the wrong way.
        if (speed.IsNegative)
        {
            throw new ArgumentOutOfRangeException(nameof(speed), speed, "A Bull's speed is never below zero.");
        }

        // Only the magnitude is halved, and the sign is put back afterwards. For example, a share
        // worth 2.0 pixels steps 1.0 pixel forward, or 1.0 pixel backward when the share is
        // negative.
        SignedSixteenSixteen step = (share.VelocityOf(speed).Magnitude().Halved(1)).AsDisplacement();
        return share.IsNegative ? BullBackwardStep.Of(step) : step;
    }

    /// <summary>A kick toward the given angle that disables further reactions for a while; does nothing
    /// while reactions are still disabled.</summary>
    internal static void ResolveBullImmuneShot(RoomEnemyPlace bull, BullEnemyState state, TrigonometryAngle kickAngle)
    {
        // Returning before any change means repeated hits within the lockout neither restart the
        // hit sway nor redirect the kick.
        if (state.ShotReactionDisabled)
        {
            return;
        }

        state.Playback = EnemyAnimationPlayback.Start(bull, BullAnimations.Shot);
        state.Angle = kickAngle;
        state.Acceleration = BullMovementDefinitions.ShotKickAcceleration;
        state.Speed = BullMovementDefinitions.ShotKickSpeed;
        // A kick reuses the deceleration path. The bull slides along the kick angle, slows until
        // it stops, then goes back to MovementDelay and re-aims at Samus.
        state.Action = BullAction.Decelerating;
        // 48 updates, counted down by RunBullMain on every update.
        state.ShotReactionDisableTimer = UpdateCountdown.For(BullMovementDefinitions.ShotReactionGuardDuration);
    }

    /// <summary>A bomb that left the health unchanged kicks the bull.</summary>
    internal static void KickFromUndamagingBomb(EnemyBombHitContext context, BullEnemyState state)
    {
        if (Ensure.NotNull(context, nameof(context)).Enemy.Health == context.HealthBefore)
        {
            ResolveBullImmuneShot(context.Enemy, state, BullMovementDefinitions.BombKickAngle);
        }
    }

    /// <summary>A freezing shot or one that left the health unchanged kicks the bull along the
    /// projectile's direction.</summary>
    internal static void KickFromUndamagingShot(EnemyShotHitContext context, BullEnemyState state)
    {
        // A freezing shot kicks even when it also lowered the health.
        if (Ensure.NotNull(context, nameof(context)).Froze || context.Enemy.Health == context.HealthBefore)
        {
            ResolveBullImmuneShot(
                context.Enemy,
                state,
                BullMovementDefinitions.ShotAngles.For(context.ProjectileDirection));
        }
    }

    internal static EnemyBombReaction BombReaction(Action<EnemyBombHitContext> afterCommon) =>
        new() { AfterCommon = afterCommon };

    internal static EnemyShotReaction ShotReaction(Action<EnemyShotHitContext> afterCommon) =>
        new() { AfterCommon = afterCommon };

    /// <summary>Advances the bull's animation playback without cues.</summary>
    internal static void AdvanceBullAnimation(RoomEnemyPlace place, BullEnemyState bullEnemyState)
    {
        EnemyAnimationPlayback.AdvanceSilently(
            place,
            bullEnemyState,
            BullAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback);
    }
}
