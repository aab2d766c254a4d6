/*
 * Runs Norfair Ridley's death as a chain of phases kept in NorfairRidleyState. The roar steers the
 * body to a fixed death spot, and the explosions phase scatters small blasts until a phase timer
 * runs out. Breakup pieces are then spawned and the body is hidden for a wait. The finish marks
 * the area boss defeated, drops pickups, switches the music and deletes the body. Each Tick method
 * advances only when state.PhaseTimer runs out, then sets the next Phase and reloads the timer, so
 * each update must reach the method for the current Phase. The class is also the factory for the
 * breakup pieces and drives their flight and expiry.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class NorfairRidleyDeath : IEnemyJoiningFactory<RidleyBreakupSource, RidleyExplosionSpawnSettings>
{
    private readonly IEnemyLifecycle _lifecycle;
    private readonly EnemyRoomBinding _room;
    private readonly EnemyDeathsAndDrops _deathsAndDrops;
    private readonly RidleyProjectiles _ridleyProjectiles;
    private readonly EnemyRoomFx _roomFx;
    private readonly EnemyAudioQueue _audio;

    internal NorfairRidleyDeath(
        IEnemyLifecycle lifecycle,
        EnemyRoomBinding room,
        EnemyDeathsAndDrops deathsAndDrops,
        RidleyProjectiles ridleyProjectiles,
        EnemyRoomFx roomFx,
        EnemyAudioQueue audio)
    {
        _audio = audio;
        _lifecycle = lifecycle;
        _room = room;
        _deathsAndDrops = deathsAndDrops;
        _ridleyProjectiles = ridleyProjectiles;
        _roomFx = roomFx;
    }

    /// <summary>
    /// Ends a grab: Samus regains control and the tail returns to neutral. It is static so it can
    /// run outside the fight AI; here it is called when the explosions end while a grab is still
    /// set.
    /// </summary>
    internal static void ReleaseNorfairRidleyGrab(NorfairRidleyState state, SamusState samus)
    {
        state.GrabState = RidleyGrabState.Released;
        Ensure.NotNull(samus).Control.Unlock();
        state.Tail.Whip.Give();
        state.Tail.Action = RidleyTailAction.Neutral;
        // Intangibility after release is granted only while the fight goes on, and its length
        // depends on Samus's movement type at the moment of release.
        if (state.FightMode != RidleyFightMode.Dying)
        {
            state.ReleaseIntangibility = BossCountdown.Lasting(
                RidleyGrabs.ReleaseIntangibilityFrames(SamusPoseMetadata.ReadMovementType(samus)));
        }
    }

    /// <summary>
    /// Each update steers the body toward the death spot until the phase timer runs out. It then
    /// stops the body, starts the liquid drain and hands over to the explosions phase.
    /// </summary>
    internal void TickNorfairRidleyDeathRoar(RoomEnemyPlace body, NorfairRidleyState state, SamusState samus)
    {
        NorfairRidleyMovement.MoveNorfairRidleyToward(
            body,
            state.Flight,
            NorfairRidleyArenaDefinitions.DeathSpot,
            16,
            RidleyInertiaDefinitions.DeathReversalBoost);
        if (!state.PhaseTimer.StepRunsOut())
        {
            return;
        }

        state.Flight.Velocity = PixelVelocity<RoomPixels>.Zero;
        RidleyLiquidMotion.Publish(
            _roomFx,
            528,
            RidleyLiquidDefinitions.DrainVelocity,
            1);
        // With an explosion timer of 1, the first small explosion fires on the next step, and the
        // direct call below takes that step in this same update.
        state.DeathExplosionTimer.LastFor(1);
        state.NextDeathExplosion = NorfairRidleyState.FirstDeathExplosion;
        state.Phase = NorfairRidleyPhase.DeathExplosions;
        state.PhaseTimer.LastFor(NorfairRidleyMotionDefinitions.DeathExplosionUpdates);
        TickNorfairRidleyDeathExplosions(body, state, samus);
    }

    /// <summary>
    /// Spawns throttled small explosions on every update of the phase. When the timer runs out, any
    /// grab is released first, because the release unlocks Samus's control before the body breaks
    /// up.
    /// </summary>
    internal void TickNorfairRidleyDeathExplosions(RoomEnemyPlace body, NorfairRidleyState state, SamusState samus)
    {
        SpawnSmallExplosionNearNorfairRidley(body, state);
        if (!state.PhaseTimer.StepRunsOut())
        {
            return;
        }

        if (state.GrabState != RidleyGrabState.None)
        {
            ReleaseNorfairRidleyGrab(state, samus);
        }

        state.Phase = NorfairRidleyPhase.DeathBreakup;
        state.Flight.Velocity = PixelVelocity<RoomPixels>.Zero;
        SpawnNorfairRidleyBreakupActors(body, state);
    }

    /// <summary>
    /// Sets up the wait after the breakup. One more small explosion is tried (still gated by the
    /// explosion timer), the body stops and is hidden, and a 33-update wait begins.
    /// </summary>
    internal void BeginNorfairRidleyBreakup(RoomEnemyPlace body, NorfairRidleyState state)
    {
        SpawnSmallExplosionNearNorfairRidley(body, state);
        state.Motion = RidleyMotion.Still;
        body.Presence = body.Presence.With(EnemyPresence.Hidden);
        state.Phase = NorfairRidleyPhase.DeathWait;
        state.PhaseTimer.LastFor(33);
    }

    internal static void TickNorfairRidleyBreakupWait(NorfairRidleyState state)
    {
        if (!state.PhaseTimer.StepRunsOut())
        {
            return;
        }

        state.Phase = NorfairRidleyPhase.DeathFinish;
        state.PhaseTimer.LastFor(NorfairRidleyMotionDefinitions.DeathFinishUpdates);
    }

    /// <summary>
    /// Its effects run once, on the update the finish timer runs out, and leave the encounter in
    /// DeathComplete with the body deleted. The drops scatter around a fixed arena corner, not
    /// around the body's position.
    /// </summary>
    internal void TickNorfairRidleyDeathFinish(RoomEnemyPlace body, NorfairRidleyState state, SamusState samus)
    {
        if (!state.PhaseTimer.StepRunsOut())
        {
            return;
        }

        _room.Services.Bosses.SetDefeated(DefeatedBosses.AreaBoss);
        _deathsAndDrops.SpawnEnemyDropScatter(
            EnemyDefinitionId.Ridley,
            16,
            NorfairRidleyArenaDefinitions.DeathDropCorner.X,
            EnemyDropScatterDefinitions.NarrowArenaHorizontalScatter,
            NorfairRidleyArenaDefinitions.DeathDropCorner.Y,
            EnemyDropScatterDefinitions.ArenaBandVerticalScatter,
            samus);
        RidleyAudioRequests.RequestRidleyMusic(
            _audio,
            MusicRequest.SelectTrack(MusicTrack.Elevator));
        body.Presence = body.Presence.With(EnemyPresence.Deleted);
        state.Phase = NorfairRidleyPhase.DeathComplete;
    }

    /// <summary>
    /// Limits explosions to one every 5 updates. While the timer is still running it returns early.
    /// Otherwise it reloads the timer, takes the next offset from the cycle held in
    /// NextDeathExplosion, and spawns dust at the body plus that offset, with a sound.
    /// </summary>
    internal void SpawnSmallExplosionNearNorfairRidley(RoomEnemyPlace body, NorfairRidleyState state)
    {
        if (state.DeathExplosionTimer.StepKeepsRunning())
        {
            return;
        }

        state.DeathExplosionTimer.LastFor(5);
        Offset16<RoomPixels> offset = state.NextDeathExplosion.Entry;
        state.NextDeathExplosion = state.NextDeathExplosion.NextInCycle;
        _ridleyProjectiles.SpawnRidleyDust(
            body.Position.Whole + offset,
            DustExplosionAnimation.SmallExplosion);
        RidleyAudioRequests.RequestRidleyDeathExplosionSound(_audio);
    }

    /// <summary>
    /// Spawns one breakup piece per part, in the order RidleyBreakup chooses. The zero placement
    /// position is overwritten in InitializeNorfairRidleyExplosion, using the RidleyBreakupSource
    /// built here, which holds the live state and the body's whole-pixel position at spawn time.
    /// </summary>
    internal void SpawnNorfairRidleyBreakupActors(RoomEnemyPlace body, NorfairRidleyState state)
    {
        RidleyBreakup.SpawnInBreakupOrder(part =>
        {
            RidleyExplosionSpawnSettings settings = new(part);
            RoomEnemyPlacement placement = new(
                EnemyDefinitionId.RidleyBreakupPiece,
                EnemyPlacing.At(Position16<RoomPixels>.Zero),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                false,
                settings);
            // Passing this as the factory sends each piece's creation back to CreateJoining.
            _lifecycle.SpawnEnemy(new JoiningEnemySpawn<RidleyBreakupSource, RidleyExplosionSpawnSettings>(
                placement,
                settings,
                this,
                new RidleyBreakupSource(state, body.Position.Whole)));
        });
    }

    /// <summary>
    /// Wraps each piece in a running RidleyBreakupPieceEntity that holds this class along with the
    /// piece's settings and source.
    /// </summary>
    public EnemyOccupant CreateJoining(
        RoomEnemyOccupant occupant,
        RidleyExplosionSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        RidleyBreakupSource encounter) =>
        EnemyOccupant.Running(new RidleyBreakupPieceEntity(this, occupant, place, common, settings, encounter));

    /// <summary>
    /// Builds a fragment's starting state from one random roll, which sets both its speed (a
    /// fraction plus a whole-pixel part) and the side it flies toward. A part that becomes a tail
    /// link starts at that link, with a frame chosen from the tail tip's direction. Any other part
    /// is offset from the body position captured at spawn and mirrored by facing.
    /// </summary>
    internal RidleyExplosionFragmentState InitializeNorfairRidleyExplosion(
        RidleyExplosionSpawnSettings ridleyExplosionSpawnSettings,
        RoomEnemyPlace fragment,
        RidleyBreakupSource source)
    {
        NorfairRidleyState ridley = source.Ridley;
        RidleyExplosionPart part = ridleyExplosionSpawnSettings.Part;
        fragment.AnimationClock.Restart();
        fragment.Shading = ridley.Colours.SpriteShading(flashing: false);
        int random = _room.Random.Generate();
        SignedEightEight speed = RidleyExplosionDefinitions.FragmentSpeedFraction.Of(random)
            + RidleyExplosionDefinitions.FragmentSpeedWholePixel.Of(random);
        EnemyFrameId frame;
        RidleyTailLink? tailLink = RidleyBreakup.TailLinkBecoming(part, ridley.Tail);
        if (tailLink is not null)
        {
            fragment.Position = fragment.Position.WithWhole(tailLink.Position);
            frame = RidleyBreakup.SelectTailFrame(part, ridley.Tail.Tip.PointingDirection);
        }
        else
        {
            // Any facing other than left (turning included) is treated as right.
            HorizontalDirection bodyDirection = ridley.Flight.FacingDirection == RidleyFacing.Left
                ? HorizontalDirection.Left
                : HorizontalDirection.Right;
            fragment.Position = fragment.Position.WithWhole(
                source.Body + RidleyBreakup.BodyPartOffset(part, bodyDirection));
            frame = RidleyBreakup.BodyPartFrame(part, bodyDirection);
        }

        // Only horizontal velocity is set; vertical speed starts at zero and gravity builds it up
        // on each update.
        RidleyExplosionFragmentState state = new()
        {
            Velocity = new(TowardDirection.Toward(speed, BossRandomRolls.SideOf(random)), default),
            Picture = frame,
        };
        // Lifetime depends on the part, so pieces expire at different times.
        state.Lifetime.LastFor(RidleyExplosionDefinitions.LifetimeUpdates[part]);
        return state;
    }

    /// <summary>
    /// Flies one breakup piece per update. It blinks by toggling Hidden on the frame counter's half
    /// cycle. Drag slows its horizontal speed, gravity adds to its vertical speed, and the new
    /// velocity moves it on this same update. When its lifetime runs out, the piece goes through
    /// the generic enemy death with a small explosion.
    /// </summary>
    internal void RunNorfairRidleyExplosionMain(
        RoomEnemyOccupant piece,
        RidleyExplosionFragmentState fragmentState,
        SamusState samus)
    {
        RoomEnemyPlace body = piece.Place;
        if (RidleyCadenceDefinitions.BreakupFragmentHidden.IsInSecondHalfAt(body.FrameCounter))
        {
            body.Presence = body.Presence.With(EnemyPresence.Hidden);
        }
        else
        {
            body.Presence = body.Presence.Without(EnemyPresence.Hidden);
        }

        PixelVelocity<RoomPixels> velocity = fragmentState.Velocity with
        {
            X = fragmentState.Velocity.X.SlowedBy(RidleyExplosionDefinitions.BreakupFragmentDrag),
            Y = fragmentState.Velocity.Y + RidleyExplosionDefinitions.BreakupFragmentGravity,
        };
        fragmentState.Velocity = velocity;
        body.Position = body.Position.Advance(new(velocity.X.ToSixteenSixteenDelta(), velocity.Y.ToSixteenSixteenDelta()));
        if (fragmentState.Lifetime.StepKeepsRunning())
        {
            return;
        }

        _deathsAndDrops.StartGenericEnemyDeath(piece, EnemyDeathExplosion.Small, samus);
    }
}
