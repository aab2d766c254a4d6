/*
 * Runs a two-part enemy, a balloon half and a body half, each with its own state object. The
 * body's action drives a per-update state machine: rest, inflate, rise while wiggling sideways,
 * settle, deflate, sink back to the spawn height, and repeat. Every handler puts the balloon's Y
 * back onto the body plus a height that depends on the balloon's pose. The shot, bomb and touch
 * handlers copy freeze, hurt and death effects across to the other half. On death the body fires a
 * burst of spike projectiles, and the Spike behavior then moves each spike one update at a time
 * until it hits terrain.
 */
namespace SuperMetroid.Core.Enemies.Powamp;

using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

// =============================================================================
// MOTION ALGORITHMS
// =============================================================================

internal sealed partial class PowampBehavior : IEnemySpecies, IEnemySpawnFactory<PowampSpawnSettings>, IEnemyEntityFactory
{
    /// <summary>
    /// Collaborators for terrain movement, projectile allocation, finding other places, ordinary
    /// touch handling and generic death; all are supplied by the constructor and never replaced.
    /// </summary>
    private readonly EnemyTerrain _terrain;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyPlaces _places;
    private readonly EnemyCollision _collision;
    private readonly EnemyDeathsAndDrops _deathsAndDrops;

    internal PowampBehavior(
        EnemyTerrain terrain,
        EnemyProjectileEngine projectiles,
        EnemyPlaces places,
        EnemyCollision collision,
        EnemyDeathsAndDrops deathsAndDrops)
    {
        _terrain = terrain;
        _projectiles = projectiles;
        _places = places;
        _collision = collision;
        _deathsAndDrops = deathsAndDrops;
        // The spike behavior binds FlyPowampSpike as its per-update motion and StartsSpikeDelete
        // as the animation it uses to remove a spike.
        Spike = new(FlyPowampSpike, SingleMotion.Moving, StartsSpikeDelete);
    }

    /// <summary>
    /// Picks the entity by the runtime type of the settings: balloon settings give a placed-only
    /// occupant and body settings give a running one. Any other subtype throws
    /// InvalidOperationException.
    /// </summary>
    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        PowampSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) => settings switch
    {
        PowampBalloonSpawnSettings s => EnemyOccupant.PlacedOnly(new PowampBalloonEntity(this, occupant, place, common, s)),
        PowampBodySpawnSettings s => EnemyOccupant.Running(new PowampBodyEntity(this, occupant, place, common, s)),
        var s => throw new InvalidOperationException($"Undefined Powamp part {s}."),
    };

    /// <summary>
    /// This species answers to exactly one definition id.
    /// </summary>
    public System.Collections.Generic.IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Powamp];

    /// <summary>
    /// Sets the Animates flag, resets the frame to PointAtOrigin and restarts the animation clock,
    /// so a newly spawned half starts from a known frame before its first segment begins.
    /// </summary>
    private static void PrepareToAnimate(RoomEnemyPlace place)
    {
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        place.Frame = EnemyFrameId.PointAtOrigin;
        place.AnimationClock.Restart();
    }

    /// <summary>
    /// The spawn position recorded here is the anchor for all later motion: its X is the centre of
    /// the wiggle and its Y is where sinking stops and the rise target is measured from.
    /// </summary>
    internal static PowampBalloonState InitializePowampBalloon(RoomEnemyPlace place, PowampBalloonSpawnSettings settings)
    {
        PrepareToAnimate(place);
        PowampBalloonState state = new()
        {
            Spawn = place.Position.Whole,
            Contact = Ensure.NotNull(settings).Contact,
        };
        StartPowampBalloonAnimation(place, state, PowampMotionDefinitions.Deflated);
        return state;
    }

    /// <summary>
    /// The body starts resting, with a 60-update countdown before it first inflates and the slow
    /// body animation playing.
    /// </summary>
    internal static PowampBodyState InitializePowampBody(RoomEnemyPlace place)
    {
        PrepareToAnimate(place);
        return new(PowampAction.DeflatedResting)
        {
            ActionTimer = UpdateCountdown.For(60),
            Playback = StartPowampAnimation(place, PowampBodySegment.BodySlow),
        };
    }

    /// <summary>
    /// Built on first use and then cached on this instance, this maps each action to its handler.
    /// Each lambda throws away the arguments its handler does not use. FatalDamage only switches
    /// into DeathSequence, so the real death countdown starts on the following call.
    /// </summary>
    private IdentityTable<
        PowampAction,
        Action<
            RoomEnemyOccupant,
            RoomEnemyPlace,
            PowampBodyState,
            RoomLevelData,
            SamusState,
            PowampBalloon,
            PowampBalloonEntity>> RunPowampMainForPowampAction => field ??= new(new Dictionary<
        PowampAction,
        Action<
            RoomEnemyOccupant,
            RoomEnemyPlace,
            PowampBodyState,
            RoomLevelData,
            SamusState,
            PowampBalloon,
            PowampBalloonEntity>>
        {
            [PowampAction.DeflatedResting] = (_, place, state, _, _, balloon, _) => RunPowampDeflatedResting(place, state, balloon),
            [PowampAction.Inflating] = (_, place, state, _, _, balloon, _) => RunPowampInflating(place, state, balloon),
            [PowampAction.InflatedRiseToTargetHeight] = (_, place, state, level, _, balloon, balloonEntity) => RunPowampRise(place, state, balloon, balloonEntity.Settings, level, PowampHold.Free),
            [PowampAction.InflatedFinishWiggle] = (_, place, state, level, _, balloon, _) => RunPowampFinishWiggle(place, state, balloon, level, PowampHold.Free),
            [PowampAction.GrappledRiseToTargetHeight] = (_, place, state, level, _, balloon, balloonEntity) => RunPowampRise(place, state, balloon, balloonEntity.Settings, level, PowampHold.Grappled),
            [PowampAction.GrappledFinishWiggle] = (_, place, state, level, _, balloon, _) => RunPowampFinishWiggle(place, state, balloon, level, PowampHold.Grappled),
            [PowampAction.GrappledResting] = (_, place, state, _, _, balloon, _) => RunPowampGrappledResting(place, state, balloon),
            [PowampAction.Deflating] = (_, place, state, _, _, balloon, _) => RunPowampDeflating(place, state, balloon),
            [PowampAction.DeflatedSinking] = (_, place, state, level, _, balloon, _) => RunPowampSinking(place, state, balloon, level),
            [PowampAction.FatalDamage] = (_, place, state, _, _, balloon, _) => BeginPowampDeathSequence(place, state, balloon),
            [PowampAction.DeathSequence] = (occupant, place, state, _, samus, balloon, _) => RunPowampDeathSequence(occupant, place, state, balloon, samus),
        });

    /// <summary>
    /// Wraps the balloon entity's place and state into one PowampBalloon value, then runs the
    /// handler for the body's current action.
    /// </summary>
    internal void RunPowampMain(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        PowampBodyState state,
        PowampBalloonEntity balloonEntity,
        RoomLevelData level,
        SamusState samus)
    {
        PowampBalloon balloon = BalloonOf(balloonEntity);
        RunPowampMainForPowampAction[state.Action](
            occupant,
            place,
            state,
            level,
            samus,
            balloon,
            balloonEntity);
    }

    /// <summary>
    /// After the 60-update countdown the balloon starts its inflating animation and the body waits
    /// 10 more updates in Inflating. The body itself does not move while resting.
    /// </summary>
    private static void RunPowampDeflatedResting(
        RoomEnemyPlace body,
        PowampBodyState state,
        PowampBalloon balloon)
    {
        if (TickPowampTimer(state))
        {
            StartPowampBalloonAnimation(balloon.Place, balloon.State, PowampMotionDefinitions.InflatingFromDeflated);
            state.Action = PowampAction.Inflating;
            state.ActionTimer = UpdateCountdown.For(10);
        }

        AlignPowampBalloonY(body, balloon);
    }

    /// <summary>
    /// When the inflate countdown ends the body takes the rise velocity and switches to the fast
    /// body animation. Movement begins on the next call, inside RunPowampRise.
    /// </summary>
    private static void RunPowampInflating(
        RoomEnemyPlace body,
        PowampBodyState state,
        PowampBalloon balloon)
    {
        if (TickPowampTimer(state))
        {
            state.Action = PowampAction.InflatedRiseToTargetHeight;
            state.YVelocity = PowampMotionDefinitions.RiseVelocity;
            state.Playback = StartPowampAnimation(body, PowampBodySegment.BodyFast);
        }

        AlignPowampBalloonY(body, balloon);
    }

    /// <summary>
    /// Handles both the free rise and the grappled rise. A grapple that starts during a free rise
    /// switches the action and runs this same update again as grappled. That inner call cannot
    /// recurse a second time, because both of its checks then fail.
    /// </summary>
    private void RunPowampRise(
        RoomEnemyPlace body,
        PowampBodyState state,
        PowampBalloon balloon,
        PowampBalloonSpawnSettings powampBalloonSpawnSettings,
        RoomLevelData level,
        PowampHold hold)
    {
        bool grapplingBeam = body.IsGrappled;
        if (hold != PowampHold.Grappled && grapplingBeam)
        {
            state.Action = PowampAction.GrappledRiseToTargetHeight;
            RunPowampRise(body, state, balloon, powampBalloonSpawnSettings, level, PowampHold.Grappled);
            return;
        }

        // Once the grapple is released, the grappled rise drops to the free finish-wiggle and does
        // not move on this update.
        if (hold == PowampHold.Grappled && !grapplingBeam)
        {
            state.Action = PowampAction.InflatedFinishWiggle;
            return;
        }

        AdvancePowampWiggle(body, state, balloon, PowampWiggleStop.Never);
        bool floorStopped = _terrain.MoveEnemyVertically(level, body, state.YVelocity);
        // The target is measured up from the spawn Y. With a spawn Y of 200, a free rise is
        // complete once the body's whole Y is 136 or less (200 - 64). A grappled rise uses the
        // distance from the balloon's settings instead.
        int targetedDistance = hold == PowampHold.Grappled
            ? powampBalloonSpawnSettings.GrappleTravelDistance
            : 64;
        bool targetReached = balloon.State.Spawn.Y - targetedDistance >= body.Position.Y.Whole;
        // A true result from the vertical move also ends the rise, whether or not the target
        // height was reached.
        if (floorStopped || targetReached)
        {
            // The rise only settles if the wiggle is already centred. Otherwise a finish-wiggle
            // action keeps the body moving until the offset comes back to centre.
            if (state.Wiggle.IsCentered)
            {
                if (hold == PowampHold.Grappled)
                {
                    state.Action = PowampAction.GrappledResting;
                }
                else
                {
                    StartPowampDeflating(state, balloon);
                }
            }
            else
            {
                state.Action = hold == PowampHold.Grappled
                    ? PowampAction.GrappledFinishWiggle
                    : PowampAction.InflatedFinishWiggle;
            }
        }

        AlignPowampBalloonY(body, balloon);
    }

    private void RunPowampFinishWiggle(
        RoomEnemyPlace body,
        PowampBodyState state,
        PowampBalloon balloon,
        RoomLevelData level,
        PowampHold hold)
    {
        if (hold == PowampHold.Grappled && !body.IsGrappled)
        {
            state.Action = PowampAction.InflatedFinishWiggle;
            return;
        }

        // AdvancePowampWiggle returns true only on a step where the offset is centred. Until then
        // the body keeps moving at its current Y velocity.
        if (AdvancePowampWiggle(body, state, balloon, PowampWiggleStop.WhenCentered))
        {
            if (hold == PowampHold.Grappled)
            {
                state.Action = PowampAction.GrappledResting;
            }
            else
            {
                StartPowampDeflating(state, balloon);
            }
        }
        else
        {
            _terrain.MoveEnemyVertically(level, body, state.YVelocity);
        }

        AlignPowampBalloonY(body, balloon);
    }

    /// <summary>
    /// The body holds still while grappled and starts deflating as soon as the grapple is released.
    /// No finish-wiggle is needed here, because this action is only entered once the wiggle is
    /// centred.
    /// </summary>
    private static void RunPowampGrappledResting(
        RoomEnemyPlace body,
        PowampBodyState state,
        PowampBalloon balloon)
    {
        if (!body.IsGrappled)
        {
            StartPowampDeflating(state, balloon);
        }

        AlignPowampBalloonY(body, balloon);
    }

    private static void RunPowampDeflating(
        RoomEnemyPlace body,
        PowampBodyState state,
        PowampBalloon balloon)
    {
        // After the 10-update deflate countdown the body begins sinking at the sink velocity.
        if (TickPowampTimer(state))
        {
            state.Action = PowampAction.DeflatedSinking;
            state.YVelocity = PowampMotionDefinitions.SinkVelocity;
        }

        AlignPowampBalloonY(body, balloon);
    }

    private void RunPowampSinking(
        RoomEnemyPlace body,
        PowampBodyState state,
        PowampBalloon balloon,
        RoomLevelData level)
    {
        _terrain.MoveEnemyVertically(level, body, state.YVelocity);
        // A move can carry the body past the spawn height, so the body is snapped back to it
        // exactly. For example, a spawn Y of 200 and a landing at 202 set the body back to 200,
        // and then the 60-update rest cycle starts again.
        if (body.Position.Y.Whole >= balloon.State.Spawn.Y)
        {
            body.Position = body.Position.WithWholeY(balloon.State.Spawn.Y);
            state.Action = PowampAction.DeflatedResting;
            state.ActionTimer = UpdateCountdown.For(60);
            state.Playback = StartPowampAnimation(body, PowampBodySegment.BodySlow);
        }

        AlignPowampBalloonY(body, balloon);
    }

    private static void BeginPowampDeathSequence(
        RoomEnemyPlace body,
        PowampBodyState state,
        PowampBalloon balloon)
    {
        PowampBalloonInflation inflation = balloon.State.Inflation;
        // If the balloon was part way through its sinking sequence and its current pose has an
        // entry in the restart table, its animation is restarted from that entry before the death
        // countdown begins.
        if (inflation.Sequence == PowampBalloonSequence.Sinking
            && PowampMotionDefinitions.SunkBalloonRestarts.TryGetValue(inflation.Pose, out PowampBalloonStart restart))
        {
            StartPowampBalloonAnimation(balloon.Place, balloon.State, restart);
        }

        state.Action = PowampAction.DeathSequence;
        // The death sequence lasts 32 updates before the spike burst.
        state.ActionTimer = UpdateCountdown.For(32);
        AlignPowampBalloonY(body, balloon);
    }

    private void RunPowampDeathSequence(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace body,
        PowampBodyState state,
        PowampBalloon balloon,
        SamusState samus)
    {
        // Until the countdown ends, only the balloon's alignment is kept up. On the final update
        // the balloon is not realigned, because it is removed on that update.
        if (!TickPowampTimer(state))
        {
            AlignPowampBalloonY(body, balloon);
            return;
        }

        balloon.Place.Health = 0;
        balloon.Place.Presence = balloon.Place.Presence.With(EnemyPresence.Deleted);
        // The spikes must be allocated before ExplosionAfterBurst runs, because the explosion is
        // chosen from the projectile places as they stand after the latest spawn.
        SpawnPowampSpikeBurst(occupant, body, body.Shading);
        _deathsAndDrops.StartGenericEnemyDeath(occupant, ExplosionAfterBurst(), samus);
    }

    /// <summary>
    /// Picks the leftover explosion definition from the projectile places' latest spawn, so the
    /// result depends on which projectiles were allocated most recently.
    /// </summary>
    private EnemyDeathExplosion ExplosionAfterBurst() =>
        EnemyDeathExplosionDefinitions.LeftoverNumbered.LeftByLatestSpawn(_projectiles.Places);

    /// <summary>
    /// body is the half Samus touched and before is the other half. The touched half's shading is
    /// saved before the ordinary touch is resolved, and the spikes use that saved look.
    /// </summary>
    private void ResolvePowampTouch(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace body,
        RoomEnemyPlace before,
        SamusState samus,
        PseudoScrewCharge pseudoScrew)
    {
        PictureShading sprayLook = body.Shading;
        _collision.ResolveOrdinaryTouch(occupant, samus, pseudoScrew, TouchDeathAnimation.Play);
        // A touch that doesn't kill the touched half has no further effect here.
        if (body.Health != 0)
        {
            return;
        }

        // On a fatal touch the other half is marked deleted, spikes burst from the touched half,
        // and the touched half switches to the projectile look.
        before.Presence = before.Presence.With(EnemyPresence.Deleted);
        SpawnPowampSpikeBurst(occupant, body, sprayLook);
        body.Shading = EnemyShades.InProjectileLook;
    }

    /// <summary>
    /// Runs after the common shot handling on the body. The body's remaining freeze and hurt-flash
    /// updates are copied to the balloon, so both halves freeze and flash for the same length of
    /// time.
    /// </summary>
    internal static void ResolvePowampShotAfterCommon(
        RoomEnemyPlace body,
        PowampBodyState powampBodyState,
        RoomEnemyPlace balloon)
    {
        if (body.IsFrozen)
        {
            balloon.Freeze.Restart(body.Freeze.UpdatesLeft);
            balloon.MarkFrozen();
        }

        if (body.IsHurt)
        {
            balloon.HurtFlash.Restart(body.HurtFlash.UpdatesLeft);
            balloon.MarkHurt();
        }

        // A killing shot only sets FatalDamage here. The next RunPowampMain turns that into the
        // death sequence.
        if (body.Health == 0)
        {
            powampBodyState.Action = PowampAction.FatalDamage;
        }
    }

    /// <summary>
    /// Steps only when the wiggle countdown ends, then sets a new 5-update countdown. Both halves
    /// move to spawn X plus the current offset; for example, a spawn X of 100 and an offset of 2
    /// put both at 102.
    /// </summary>
    private static bool AdvancePowampWiggle(
        RoomEnemyPlace body,
        PowampBodyState state,
        PowampBalloon balloon,
        PowampWiggleStop stop)
    {
        if (!state.WiggleTimer.StepEnds())
        {
            return false;
        }

        state.WiggleTimer = UpdateCountdown.For(5);
        int x = balloon.State.Spawn.X + state.Wiggle.Offset;
        balloon.Place.Position = balloon.Place.Position.WithWholeX(x);
        body.Position = body.Position.WithWholeX(x);
        // In WhenCentered mode a centred offset is kept and true is returned, leaving the halves
        // at the spawn X. Every other step moves on to the next offset.
        if (stop == PowampWiggleStop.WhenCentered && state.Wiggle.IsCentered)
        {
            return true;
        }

        state.Wiggle = state.Wiggle.Next;
        return false;
    }

    /// <summary>
    /// The balloon's Y is the body's whole Y plus a height taken from the balloon's current pose.
    /// Handlers call this after every move or pose change so the two halves stay attached.
    /// </summary>
    internal static void AlignPowampBalloonY(RoomEnemyPlace body, PowampBalloon balloon)
    {
        balloon.Place.Position = balloon.Place.Position.WithWholeY(
            body.Position.Y.Whole + PowampMotion.BalloonHeight(balloon.State.Inflation.Pose));
    }

    /// <summary>
    /// Deflating lasts 10 updates, while the balloon plays its start-of-sinking animation.
    /// </summary>
    private static void StartPowampDeflating(PowampBodyState state, PowampBalloon balloon)
    {
        state.Action = PowampAction.Deflating;
        state.ActionTimer = UpdateCountdown.For(10);
        StartPowampBalloonAnimation(balloon.Place, balloon.State, PowampMotionDefinitions.StartSinking);
    }

    // =============================================================================
    // ANIMATION AND SPAWN HELPERS
    // =============================================================================

    private static bool TickPowampTimer(PowampBodyState state) => state.ActionTimer.StepEnds();

    /// <summary>
    /// Starts the body animation from the first frame of the given segment.
    /// </summary>
    private static AnimationPlayback<PowampBodySegment> StartPowampAnimation(
        RoomEnemyPlace place,
        PowampBodySegment segment) =>
        EnemyAnimationPlayback.Start(place, PowampAnimations.BodyStartingAt[segment]);

    /// <summary>
    /// The playback and the inflation record are set together, so Inflation.Sequence and Pose match
    /// the segment that just started. BeginPowampDeathSequence reads that sequence.
    /// </summary>
    internal static void StartPowampBalloonAnimation(
        RoomEnemyPlace balloon,
        PowampBalloonState state,
        PowampBalloonStart start)
    {
        state.Playback = EnemyAnimationPlayback.Start(balloon, PowampAnimations.BalloonStartingAt[start.Segment]);
        state.Inflation = start.Inflation;
    }

    /// <summary>
    /// Finds the balloon half that belongs to this body through the composite listing. If the place
    /// found there does not hold a balloon entity, InvalidDataException is thrown.
    /// </summary>
    internal PowampBalloonEntity PlacedBalloon(RoomEnemyPlace body)
    {
        if (EnemyCompositeListing
                .Member<PowampMember>(
                    _places,
                    body,
                    PowampPartListingDefinitions.Listing,
                    PowampMember.Body,
                    PowampMember.Balloon)
                .Entity is not PowampBalloonEntity balloon)
        {
            throw new InvalidDataException($"Powamp body place {body.Ordinal} is not preceded by its balloon half.");
        }

        return balloon;
    }

    /// <summary>
    /// Pairs the balloon's place with its state, so handlers can reach both through one argument.
    /// </summary>
    private static PowampBalloon BalloonOf(PowampBalloonEntity balloon) => new(balloon.Place, balloon.State);

    /// <summary>
    /// A bomb hit on the body skips the generic death and the hit burst, then passes on to the body
    /// entity's handler for carrying the shot over to the balloon.
    /// </summary>
    internal static EnemyBombReaction PowampBodyBombReaction(PowampBodyEntity body) => new()
    {
        RunsGenericDeath = false,
        ShowsHitBurst = EnemyBombReaction.NeverShowsHitBurst,
        AfterCommon = Ensure.NotNull(body).CarryShotOnToBalloon,
    };

    /// <summary>
    /// This mirrors the body's bomb reaction, but finishes with the balloon entity's carry-over
    /// handler.
    /// </summary>
    internal static EnemyBombReaction PowampBalloonBombReaction(PowampBalloonEntity balloon) => new()
    {
        RunsGenericDeath = false,
        ShowsHitBurst = EnemyBombReaction.NeverShowsHitBurst,
        AfterCommon = Ensure.NotNull(balloon).CarryShotOnBefore,
    };

    /// <summary>
    /// This is the balloon-side mirror of ResolvePowampShotAfterCommon, reaching the body through
    /// the place before the balloon. Its freeze and hurt checks read the AI-state flags directly.
    /// </summary>
    internal void ResolvePowampBalloonShotAfterCommon(RoomEnemyPlace balloon, PowampBalloonState balloonState)
    {
        RoomEnemyPlace body = EnemyCompositeListing.PlacesBefore(_places, balloon)(1);
        if (balloon.AiStates.HasFlag(EnemyAiStates.Frozen))
        {
            body.Freeze.Restart(balloon.Freeze.UpdatesLeft);
            body.AiStates |= EnemyAiStates.Frozen;
        }

        if (balloon.AiStates.HasFlag(EnemyAiStates.Hurt))
        {
            body.HurtFlash.Restart(balloon.HurtFlash.UpdatesLeft);
            body.AiStates |= EnemyAiStates.Hurt;
        }

        // Once the balloon's health reaches zero it refuses contact, so ReactToPowampBalloonTouch
        // ignores it from then on.
        if (balloon.Health == 0)
        {
            balloonState.Contact = PowampContact.Refuses;
        }
    }

    /// <summary>
    /// The single projectile behavior shared by every spike. Its States table holds the firing
    /// direction of each spike.
    /// </summary>
    internal StatefulSingleMotionProjectileBehavior<PowampSpikeState> Spike { get; }

    private void FlyPowampSpike(EnemyProjectileMotionContext context) => FlyPowampSpike(context.Projectile, context.Level);

    private static PowampSpikeAnimation StartsSpikeDelete() => new(PowampSpikeSegment.Delete);

    /// <summary>
    /// Advances the body's playback, using a getter and setter on the state so that the helper can
    /// store the updated playback.
    /// </summary>
    internal static void AdvancePowampBodyTypedAnimation(RoomEnemyPlace place, PowampBodyState powampBodyState) =>
        EnemyAnimationPlayback.AdvanceSilently(
            place,
            powampBodyState,
            PowampAnimations.BodySegments,
            state => state.Playback,
            (state, playback) => state.Playback = playback);

    internal static void AdvancePowampBalloonTypedAnimation(
        RoomEnemyPlace place,
        PowampBalloonState balloon)
    {
        // The balloon's animation only advances on updates where its animation clock expires.
        if (!place.AnimationClock.Expire())
        {
            return;
        }

        // The playback is copied to a local variable because PlaySilently takes it by ref, and is
        // stored back afterwards.
        AnimationPlayback<PowampBalloonSegment> playback = balloon.Playback;
        EnemyAnimationPlayback.PlaySilently(
            place,
            PowampAnimations.BalloonSegments,
            ref playback,
            pose =>
            {
                // Each pose played is also written into Inflation, so AlignPowampBalloonY uses the
                // height of the pose currently on screen.
                balloon.Inflation = balloon.Inflation with { Pose = pose };
                return PowampAnimations.BalloonFrames[pose];
            });
        balloon.Playback = playback;
    }

    /// <summary>
    /// A power bomb hit on the body only adds the body entity's handler for carrying it over to the
    /// balloon.
    /// </summary>
    internal static EnemyPowerBombReaction PowampBodyPowerBombReaction(PowampBodyEntity body) => new()
    {
        AfterCommon = Ensure.NotNull(body).CarryPowerBombOnToBalloon,
    };

    /// <summary>
    /// The balloon's power bomb reaction is a default reaction, created once and cached.
    /// </summary>
    internal EnemyPowerBombReaction PowampBalloonPowerBombReaction => field ??= new();

    /// <summary>
    /// Shots skip either half while it refuses contact, and the species decides lethality itself,
    /// with no hit burst shown.
    /// </summary>
    internal static EnemyShotReaction PowampBodyShotReaction(PowampBodyEntity body) =>
        ShotReactionSkipping(Ensure.NotNull(body).RefusesContact, body.CarryShotOnToBalloon);

    internal static EnemyShotReaction PowampBalloonShotReaction(PowampBalloonEntity balloon) =>
        ShotReactionSkipping(Ensure.NotNull(balloon).RefusesContact, balloon.CarryShotOnBefore);

    internal static bool PlacementRefusesContact(PowampSpawnSettings powampSpawnSettings) =>
        powampSpawnSettings.Contact == PowampContact.Refuses;

    /// <summary>
    /// The body refuses contact when its placement says so or while it is dying.
    /// </summary>
    internal static bool BodyRefusesContact(
        PowampSpawnSettings powampSpawnSettings,
        PowampBodyState powampBodyState) =>
        PlacementRefusesContact(powampSpawnSettings) || powampBodyState.IsDying;

    private static EnemyShotReaction ShotReactionSkipping(
        Func<RoomEnemyPlace, bool> refusesContact,
        Action<EnemyShotHitContext> afterCommon) => new()
    {
        SkipsEnemy = refusesContact,
        Lethal = EnemyShotLethal.SpeciesOwned,
        ShowsHitBurst = EnemyShotReaction.NeverShowsHitBurst,
        AfterCommon = afterCommon,
    };

    // =============================================================================
    // SAMUS TOUCH
    // =============================================================================

    internal void ReactToPowampBodyTouch(
        RoomEnemyOccupant occupant,
        PowampSpawnSettings powampSpawnSettings,
        EnemyTouchContext context,
        PowampBodyState powampBodyState,
        RoomEnemyPlace balloon)
    {
        // The balloon is passed as the other half, so a fatal touch on the body deletes the
        // balloon.
        if (!BodyRefusesContact(powampSpawnSettings, powampBodyState))
        {
            ResolvePowampTouch(occupant, context.Place, balloon, context.Samus, context.PseudoScrew);
        }
    }

    internal void ReactToPowampBalloonTouch(
        RoomEnemyOccupant occupant,
        PowampBalloonState balloonState,
        EnemyTouchContext context)
    {
        // A balloon that refuses contact, for example after its health reached zero, ignores
        // touches. Otherwise the place just before it is passed as the other half.
        if (balloonState.Contact != PowampContact.Refuses)
        {
            ResolvePowampTouch(
                occupant,
                context.Place,
                EnemyCompositeListing.PlacesBefore(_places, context.Place)(1),
                context.Samus,
                context.PseudoScrew);
        }
    }

    internal void SpawnPowampSpikeBurst(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace body,
        PictureShading look)
    {
        // Fires one spike for each direction in the firing order. If an allocation fails the burst
        // stops there, and any spikes already fired stay in flight.
        foreach (CompassDirection direction in PowampMotionDefinitions.SpikeFiringOrder)
        {
            EnemyProjectile spike = _projectiles.AllocateEnemyProjectile(
                RoomEnemyProjectileKind.PowampSpike,
                Spike,
                SpriteGraphics.SpawnedBy(occupant, body.Shading).In(look),
                new PowampSpikeAnimation(PowampSpikeSegment.Flying));
            if (spike is null)
            {
                return;
            }

            // Every spike starts at the body's whole-pixel position with zero velocity. Only its
            // stored direction tells the motion step which way to accelerate it.
            spike.Position = FixedPosition<RoomPixels>.FromWhole(body.Position.Whole);
            spike.Velocity = new(SignedEightEight.Zero, SignedEightEight.Zero);
            Spike.States.Start(spike, new(direction));
        }
    }

    /// <summary>
    /// Each update the direction's acceleration is added to the velocity, so speed builds over
    /// time. X moves first, and if the horizontal move hits something the spike starts deleting and
    /// the vertical step is skipped for that update.
    /// </summary>
    private void FlyPowampSpike(EnemyProjectile spike, RoomLevelData level)
    {
        PixelVelocity<RoomPixels> acceleration = PowampMotion.SpikeAcceleration(Spike.States.Of(spike).Direction);
        spike.Velocity = spike.Velocity.WithX(spike.Velocity.X + acceleration.X);
        if (EnemyProjectileEngine.MoveProjectileAxis(spike, level, Axis.Horizontal))
        {
            BeginPowampSpikeDeletion(spike);
            return;
        }

        spike.Velocity = spike.Velocity.WithY(spike.Velocity.Y + acceleration.Y);
        if (EnemyProjectileEngine.MoveProjectileAxis(spike, level, Axis.Vertical))
        {
            BeginPowampSpikeDeletion(spike);
        }
    }

    /// <summary>
    /// Switches the spike to its Delete animation segment.
    /// </summary>
    internal static void BeginPowampSpikeDeletion(EnemyProjectile spike) =>
        spike.StartAnimation(new PowampSpikeAnimation(PowampSpikeSegment.Delete));
}
