/*
 * Animates Ridley's segmented tail each frame, positions it around the body, and resolves what it
 * touches. A steered action may first set swing limits, whip targets and swing speed, then tick
 * every link; links then hang in a chain from a hip anchored below and behind the body. Activity
 * ripples from the base outward: each active link waits out a stagger before starting its child,
 * swings between limits, and can be pulled toward a whip goal while stretching past its rest
 * distance. The whip aims at Samus, or at a missile near the tip. After positioning, the tip deals
 * touch damage, and separate checks test terrain and let the tip or inner joint absorb Samus's
 * shots.
 */
using System;
using System.Linq;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class RidleyTail
{
    /// <summary>
    /// Spawns the explosion effect and dud sound when a joint blocks a shot.
    /// </summary>
    private readonly EnemyProjectileEngine _projectiles;
    /// <summary>
    /// Supplies the room's random reads for whip and curliness decisions.
    /// </summary>
    private readonly EnemyRoomBinding _room;

    internal RidleyTail(EnemyProjectileEngine projectiles, EnemyRoomBinding room)
    {
        _projectiles = projectiles;
        _room = room;
    }

    /// <summary>
    /// Link angles and offsets change only in the steering step, so positions rebuilt afterwards
    /// reflect this tick's swing. Distances update after positioning and only reach the offsets the
    /// next time links are ticked.
    /// </summary>
    internal void TickRidleyTail(
        RoomEnemyPlace place,
        RidleyEncounterState state,
        SamusState samus,
        SamusProjectileSystem samusProjectiles)
    {
        // Other action types leave angles and offsets untouched, but the chain below still follows
        // the body.
        if (state.Tail.Action is RidleySteeredTailAction steered)
            steered.Steer(this, place, state, samus, samusProjectiles);

        RidleyTailLink hip = state.Tail.Base;
        Position16<RoomPixels> hipBase = place.Position.Whole + RidleyTailDefinitions.HipBelowBody;
        // Facing right mirrors the left-facing offset behind the body. While turning, the hip's X
        // is replaced by the body's X, so the hip offset's horizontal part is dropped.
        hip.Position = state.Flight.FacingDirection switch
        {
            RidleyFacing.Left => hipBase + RidleyTailDefinitions.HipBehindBodyFacingLeft + hip.Offset,
            RidleyFacing.Turning => (hipBase + hip.Offset).WithX(place.Position.X.Whole),
            RidleyFacing.Right => hipBase + RidleyTailDefinitions.HipBehindBodyFacingLeft.MirroredX() +
                                  hip.Offset,
            _ => throw new InvalidOperationException($"Undefined {nameof(RidleyFacing)} {state.Flight.FacingDirection}.")
        };

        // Each link hangs from its predecessor's new position, so the walk must go hip to tip; the
        // tip ends at the hip plus every later offset.
        RidleyTailLink current = hip;
        while (current.Next is { } next)
        {
            Position16<RoomPixels> attachment = current.Position + next.Offset;
            // While turning, every link is flattened onto the body's X, which makes the tail a
            // vertical line.
            next.Position = state.Flight.FacingDirection != RidleyFacing.Turning
                ? attachment
                : attachment.WithX(place.Position.X.Whole);
            current = next;
        }

        UpdateRidleyTailDistances(state.Tail);
        ResolveRidleyTailSamusContact(place, state, samus);
    }

    /// <summary>
    /// The limits are set before control and link ticks because both read them. Every link is
    /// ticked; inactive ones only refresh their offsets.
    /// </summary>
    internal void SteerNeutralTail(
        RoomEnemyPlace place,
        RidleyEncounterState state,
        SamusState samus,
        SamusProjectileSystem samusProjectiles)
    {
        state.Tail.MinimumClockwiseAngle = RidleyTailReach.MinimumClockwise(state.Flight.FacingDirection);
        state.Tail.MaximumCounterClockwiseAngle =
            RidleyTailReach.MaximumCounterClockwise(state.Flight.FacingDirection);
        HandleRidleyNeutralTailControl(place, state, samus, samusProjectiles);
        foreach (RidleyTailLink link in state.Tail.Links)
            TickRidleyTailLink(state.Tail, link);
    }

    /// <summary>
    /// A whip can start only while every link is active. Whip.Take runs on each such tick, whether
    /// or not a whip follows. Once no link is active, the wave restarts from the base.
    /// </summary>
    internal void HandleRidleyNeutralTailControl(
        RoomEnemyPlace place,
        RidleyEncounterState state,
        SamusState samus,
        SamusProjectileSystem samusProjectiles)
    {
        if (state.Tail.Links.All(link => link.Active))
        {
            bool idle = state.Tail.ClockwiseWhipTarget is null && state.Tail.CounterClockwiseWhipTarget is null;
            bool releasing = state.Tail.Whip.Take();
            // A release with no whip goal pending aims with no extra turns.
            if (releasing && idle)
            {
                AimRidleyTailWhip(state, samus, samusProjectiles, turnsBeyond: 0);
            }
            else if (state.Tail.IdleWhipEnabled)
            {
                // Each tick that reaches here consumes a random read. A hit aims with one turn
                // beyond unless releasing; otherwise Samus within 128 pixels horizontally triggers
                // a plain aim.
                if (RidleyRandomDefinitions.TailWhips.IsTakenBy(_room.Random.Read()))
                {
                    AimRidleyTailWhip(state, samus, samusProjectiles, releasing ? 0 : -1);
                }
                else if (Math.Abs(samus.Position.X.Whole - place.Position.X.Whole) < 128)
                {
                    AimRidleyTailWhip(state, samus, samusProjectiles, 0);
                }
            }
        }

        // A link still active means a wave is in progress, so the tail restarts only after all
        // links have rested.
        if (state.Tail.Links.Any(link => link.Active))
            return;

        state.Tail.Base.Activate();
        state.Tail.ClockwiseWhipTarget = null;
        state.Tail.CounterClockwiseWhipTarget = null;
        // Samus at X 100 gives the slow swing; at X 112 or more, the fast one.
        state.Tail.SwingStep = samus.Position.X.Whole < 112
            ? RidleyTailDefinitions.SlowNeutralSwing
            : RidleyTailDefinitions.FastNeutralSwing;
    }

    /// <summary>
    /// Does nothing while turning or docked. Left-facing goals must lie below the hip angle, and
    /// right-facing goals at or above it. Otherwise the whip is not started and the swing step is
    /// left unchanged. turnsBeyond shifts the goal base by whole turns, in opposite senses for the
    /// two facings.
    /// </summary>
    internal static void AimRidleyTailWhip(
        RidleyEncounterState state,
        SamusState samus,
        SamusProjectileSystem samusProjectiles,
        int turnsBeyond)
    {
        if (state.Flight.FacingDirection == RidleyFacing.Turning ||
            state.FightMode == RidleyFightMode.Docked)
        {
            return;
        }

        RidleyTailLink hip = state.Tail.Base;
        Position16<RoomPixels> target = samus.Position.Whole + RidleyTailDefinitions.WhipAimOnSamus;
        RidleyTailLink tip = state.Tail.Tip;
        // The filter keeps missiles and super missiles whose box edge lies within 64 pixels of the
        // tip on both axes. A missile 70 pixels away with a horizontal radius of 8 gives 62 and
        // passes.
        SamusProjectile threat = RidleyTailMissileTarget.Target(
            samusProjectiles.Pool.ShotCount.Count,
            samusProjectiles.Shots,
            projectile => projectile.Occupant is { Type.Family: SamusProjectileFamily.Missile or
                    SamusProjectileFamily.SuperMissile } &&
                          Math.Abs((projectile.Position.Whole - tip.Position).X) -
                          projectile.Radius.X < 64 &&
                          Math.Abs((projectile.Position.Whole - tip.Position).Y) -
                          projectile.Radius.Y < 64);
        if (threat is not null)
            target = threat.Position.Whole;

        // The hip-to-target aim angle is turned a quarter turn before it is combined with the whip
        // base.
        TrigonometryAngle desired = EnemyMath.CalculateAimAngle(target - hip.Position)
            .TurnedBy(TrigonometryAngle.QuarterTurn);
        if (state.Flight.FacingDirection == RidleyFacing.Left)
        {
            // An aim that RidleyTailReach flags as passing through the body is replaced by the
            // forbidden range's end; the right-facing branch uses its start.
            if (RidleyTailReach.AimsThroughBody(desired))
                desired = RidleyTailDefinitions.ForbiddenForwardEnd;

            RidleyTailAngle clockwiseGoal = RidleyTailDefinitions.LeftWhipTargetBase
                .TurnedByWholeTurns(-turnsBeyond)
                .TurnedCounterclockwise(desired);
            if (clockwiseGoal < hip.Angle)
            {
                state.Tail.ClockwiseWhipTarget = clockwiseGoal;
                state.Tail.SwingStep = RidleyTailDefinitions.WhipSwing;
            }
        }
        else
        {
            if (RidleyTailReach.AimsThroughBody(desired))
                desired = RidleyTailDefinitions.ForbiddenForwardStart;

            RidleyTailAngle counterclockwiseGoal = RidleyTailDefinitions.RightWhipTargetBase
                .TurnedByWholeTurns(turnsBeyond)
                .TurnedCounterclockwise(desired);
            if (counterclockwiseGoal >= hip.Angle)
            {
                state.Tail.CounterClockwiseWhipTarget = counterclockwiseGoal;
                state.Tail.SwingStep = RidleyTailDefinitions.WhipSwing;
            }
        }
    }

    /// <summary>
    /// Inactive links only refresh their offset. An active link that has not yet started its child
    /// adds SwingStep to its Stagger, returning early without moving. With a spacing of three steps
    /// and a step of one, starting from zero, it waits three ticks and swings on the fourth.
    /// </summary>
    internal static void TickRidleyTailLink(RidleyTailState tail, RidleyTailLink link)
    {
        if (link.Active)
        {
            if (!link.StartedNextLink)
            {
                if (link.Stagger < tail.IdealLinkSpacing)
                {
                    link.Stagger += tail.SwingStep;
                    return;
                }

                link.Swing = RidleyTailLinkSwing.Swinging;
                if (link.Next is { } next)
                {
                    // The child inherits the swing direction, so the whole wave turns the same
                    // way.
                    next.Activate();
                    next.SwingDirection = link.SwingDirection;
                }
            }

            RotationDirection direction = link.SwingDirection;
            RidleyTailAngle advanced = link.Angle.Turned(direction, tail.SwingStep);
            RidleyTailAngle swingLimit = tail.SwingLimit(direction);
            RidleyTailAngle? whipTarget = tail.WhipTarget(direction);
            // A whip goal in the current direction also stretches the link toward WhipDistance.
            if (whipTarget is { } goal)
            {
                link.TargetDistance = RidleyTailDefinitions.WhipDistance;
                if (advanced.Reaches(goal, direction))
                {
                    // The base has no previous link, so it rests first. Each later link rests at
                    // the goal only once its predecessor has, so the tail settles from hip to tip.
                    if (link.Previous is not { } previous || !previous.Active)
                    {
                        link.Angle = goal;
                        DeactivateRidleyTailLink(link);
                        return;
                    }

                    link.SwingDirection = direction.Reversed();
                    // A link whose predecessor is still active bounces back from the swing limit,
                    // not from the goal.
                    link.Angle = swingLimit;
                }
                else
                {
                    link.Angle = advanced;
                }
            }
            else if (advanced.Reaches(swingLimit, direction))
            {
                link.SwingDirection = direction.Reversed();
                link.Angle = swingLimit;
            }
            else
            {
                link.Angle = advanced;
            }
        }

        UpdateRidleyTailLinkOffset(link);
    }

    /// <summary>
    /// X is the sine of the pointing direction times the whole-pixel distance, and Y is the sine
    /// after a quarter turn, so it acts as the cosine. Both are rounded down.
    /// </summary>
    private static void UpdateRidleyTailLinkOffset(RidleyTailLink link)
    {
        TrigonometryAngle angle = link.PointingDirection;
        int distance = link.Distance.WholePixels;
        link.Offset = new Offset16<RoomPixels>(
            UnitComponent.SineOf(angle).ReachRoundedDownOf(distance),
            UnitComponent.SineOf(angle.TurnedBy(TrigonometryAngle.QuarterTurn))
                .ReachRoundedDownOf(distance));
    }

    /// <summary>
    /// Reversing the direction makes the next wave swing back the way it came.
    /// </summary>
    private static void DeactivateRidleyTailLink(RidleyTailLink link)
    {
        link.Swing = RidleyTailLinkSwing.Resting;
        link.Stagger = RidleyTailTurn.None;
        link.SwingDirection = link.SwingDirection.Reversed();
    }

    /// <summary>
    /// The base is skipped, so its distance never changes here. A link with a target extends by
    /// ExtensionSpeed, capped at LongestDistance. Without a target, it shrinks by ShrinkStep each
    /// tick while above its rest distance.
    /// </summary>
    internal static void UpdateRidleyTailDistances(RidleyTailState tail)
    {
        foreach (RidleyTailLink link in tail.Links.Skip(1))
        {
            if (link.TargetDistance is { } target)
            {
                // Once the target falls below the distance it is cleared, but the link still
                // extends once more this tick.
                if (target < link.Distance)
                    link.TargetDistance = null;

                link.Distance = SignedEightEight.Min(
                    link.LongestDistance,
                    link.Distance + tail.ExtensionSpeed);
            }
            else if (link.Distance > link.RestDistance)
            {
                link.Distance -= RidleyTailDefinitions.ShrinkStep;
            }
        }
    }

    /// <summary>
    /// A single random read decides both whether the spacing changes and, through TailCurliness, by
    /// how many steps above the least curly spacing.
    /// </summary>
    internal void RandomlyUpdateCeresRidleyTailCurliness(RidleyTailState tail)
    {
        int random = _room.Random.Read();
        if (!RidleyRandomDefinitions.TailCurlinessChanges.IsTakenBy(random))
            return;

        tail.IdealLinkSpacing = RidleyTailDefinitions.LeastCurlyLinkSpacing +
                                RidleyTailTurn.OfSteps(RidleyRandomDefinitions.TailCurliness.Of(random));
    }

    internal static void ResolveRidleyTailSamusContact(
        RoomEnemyPlace body,
        RidleyEncounterState state,
        SamusState samus)
    {
        // No damage while Ridley carries Samus, while Samus is invincible, when the body ignores
        // Samus, or when movement animation is off.
        if (state.CarriesSamus || !samus.InvincibilityTimer.IsZero ||
            body.Contact.HasAny(EnemyContact.IgnoresSamus) ||
            !state.MovementAnimationEnabled)
        {
            return;
        }

        RidleyTailLink tip = state.Tail.Tip;
        Offset16<RoomPixels> offset = samus.Position.Whole - tip.Position;
        int horizontal = Math.Abs(offset.X);
        int vertical = Math.Abs(offset.Y);
        // Box test on the tip. With a horizontal Samus radius of 8, a gap of 21 hits and 22
        // misses.
        if (horizontal >= samus.Kinematics.Radius.X + 14 ||
            vertical >= samus.Kinematics.Radius.Y + 14)
        {
            return;
        }

        EnemyCollision.ApplyOrdinaryTouchDamage(samus, state.Tail.Damage, tip.Position.X);
    }

    /// <summary>
    /// Probes below the tip first, then the last four Shaft links, checked from the end backwards.
    /// The first solid probe returns true.
    /// </summary>
    internal static bool RidleyTailTouchesTerrain(
        RidleyTailState tail,
        Rooms.LevelData.RoomLevelData level)
    {
        if (ProbeTouchesTerrain(tail.Tip.Position + RidleyTailDefinitions.TipFloorProbe, level))
            return true;

        foreach (RidleyTailLink link in Enumerable.Reverse(tail.Shaft).Take(4))
        {
            if (ProbeTouchesTerrain(link.Position + RidleyTailDefinitions.ShaftFloorProbe, level))
                return true;
        }

        return false;
    }

    private static bool ProbeTouchesTerrain(
        Position16<RoomPixels> probe,
        Rooms.LevelData.RoomLevelData level)
    {
        // Probes at or beyond the room's block size count as no contact.
        return RoomGridConversions.PixelToBlock(probe.X) < level.Size.X &&
               RoomGridConversions.PixelToBlock(probe.Y) < level.Size.Y &&
               level.GetCollisionBlockAtPixel(probe).CollisionType != Rooms.LevelData.RoomCollisionType.Air;
    }

    /// <summary>
    /// Resets each link to its rest distance and mirrored angle, and sets all of them swinging
    /// clockwise. Active states and whip goals are left as they are.
    /// </summary>
    internal static void MirrorRidleyTail(RidleyTailState tail)
    {
        foreach (RidleyTailLink link in tail.Links)
        {
            link.Distance = link.RestDistance;
            link.Angle = link.Angle.Mirrored();
            link.SwingDirection = RotationDirection.Clockwise;
        }
    }

    /// <summary>
    /// The tip, with radius 14, is tried before the inner joint, with radius 10. Each try stops at
    /// its first hit, so at most one shot is absorbed per call.
    /// </summary>
    internal void ResolveRidleyTailProjectileHits(
        RoomEnemyPlace body,
        RidleyTailState tail,
        SamusProjectileSystem projectiles)
    {
        if (body.Contact.HasAny(EnemyContact.IgnoresSamus))
            return;

        if (TryBlockProjectileAtRidleyTailJoint(tail.Tip, 14, projectiles))
            return;

        TryBlockProjectileAtRidleyTailJoint(tail.InnerJoint, 10, projectiles);
    }

    /// <summary>
    /// Only shots carrying an enemy collision payload count. The first overlapping one in pool
    /// order is moved onto the joint and spent.
    /// </summary>
    private bool TryBlockProjectileAtRidleyTailJoint(
        RidleyTailLink joint,
        int radius,
        SamusProjectileSystem projectiles)
    {
        foreach (SamusProjectile projectile in projectiles.Shots)
        {
            if (projectile.Occupant is not { HasEnemyCollisionPayload: true } occupant)
                continue;

            Offset16<RoomPixels> offset = projectile.Position.Whole - joint.Position;
            if (Math.Abs(offset.X) >= projectile.Radius.X + radius ||
                Math.Abs(offset.Y) >= projectile.Radius.Y + radius)
            {
                continue;
            }

            occupant.Position = projectile.Position.WithWhole(joint.Position);
            occupant.Spend();
            bool missile = occupant.Type.Family == SamusProjectileFamily.Missile;
            // Plain missiles get the horizontal explosion and a dud sound. Every other family,
            // super missiles included, gets the vertical explosion and no sound.
            var effect = missile
                ? DustExplosionAnimation.HorizontalExplosion
                : DustExplosionAnimation.VerticalExplosion;
            _projectiles.SpawnDustOrExplosion(joint.Position, effect);
            if (missile)
                _projectiles.QueueDudSound(SoundRequestPriority.Normal);
            return true;
        }

        return false;
    }

    /// <summary>
    /// A pointed swing sets the speed and aims a whip at DownAngle from the side that matches the
    /// facing: counterclockwise when facing left, clockwise otherwise. The next action is chosen
    /// after the links are ticked, from whether any link is still active and whether a stab was
    /// readied.
    /// </summary>
    internal void TickRidleyPogoTail(
        RoomEnemyPlace place,
        RidleyEncounterState state,
        SamusState samus,
        RidleyPogoTailAction action)
    {
        state.Tail.MinimumClockwiseAngle =
            RidleyTailReach.MinimumClockwise(state.Flight.FacingDirection);
        state.Tail.MaximumCounterClockwiseAngle =
            RidleyTailReach.MaximumCounterClockwise(state.Flight.FacingDirection);
        if (action.PointedSwing is { } pointed)
        {
            state.Tail.SwingStep = pointed;
            state.Tail.ClockwiseWhipTarget = state.Flight.FacingDirection != RidleyFacing.Left
                ? RidleyTailDefinitions.DownAngle
                : null;
            state.Tail.CounterClockwiseWhipTarget = state.Flight.FacingDirection == RidleyFacing.Left
                ? RidleyTailDefinitions.DownAngle
                : null;
        }
        bool readyToStab = HandleRidleyPogoTailControl(place, state, samus, action.ReadiesStab);
        foreach (RidleyTailLink link in state.Tail.Links)
            TickRidleyTailLink(state.Tail, link);
        state.Tail.Action = action.After(new RidleyPogoTailSettling(
            state.Tail.Links.Any(link => link.Active), readyToStab));
    }

    /// <summary>
    /// Returns whether the tail is ready to stab. The result is false while any link is active;
    /// once all have rested, it is true whenever Ridley is not rising, even without a stab.
    /// </summary>
    private bool HandleRidleyPogoTailControl(
        RoomEnemyPlace place,
        RidleyEncounterState state,
        SamusState samus,
        bool stabbing)
    {
        if (state.Tail.Links.All(link => link.Active))
        {
            // The random read happens on every all-active tick because it comes first in the
            // condition. The whip goal is always the clockwise PogoWhipAngle, regardless of
            // facing.
            if (RidleyRandomDefinitions.TailWhips.IsTakenBy(_room.Random.Read()) ||
                Math.Abs(samus.Position.X.Whole - place.Position.X.Whole) < 128)
            {
                if (state.Tail.ClockwiseWhipTarget is null && state.Tail.CounterClockwiseWhipTarget is null)
                {
                    state.Tail.ClockwiseWhipTarget = RidleyTailDefinitions.PogoWhipAngle;
                    state.Tail.SwingStep = RidleyTailDefinitions.WhipSwing;
                    return false;
                }
            }
        }

        if (state.Tail.Links.Any(link => link.Active))
            return false;

        // A vertical velocity of zero counts as descending.
        bool descending = !state.Flight.Velocity.Y.IsNegative;
        // A stab points every link down at StabDistance and restarts the wave from the base.
        // Otherwise all links stay at rest.
        if (descending && stabbing)
        {
            foreach (RidleyTailLink link in state.Tail.Links)
            {
                link.TargetDistance = RidleyTailDefinitions.StabDistance;
                link.Angle = RidleyTailDefinitions.DownAngle;
            }
            state.Tail.Base.Activate();
        }

        state.Tail.ClockwiseWhipTarget = null;
        state.Tail.CounterClockwiseWhipTarget = null;
        state.Tail.SwingStep = RidleyTailDefinitions.PogoSwing;
        return descending;
    }
}
