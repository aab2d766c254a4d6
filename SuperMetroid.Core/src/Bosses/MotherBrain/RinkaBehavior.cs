/*
 * Runs the Rinka enemy: each one waits until an animation cue fires it, then counts down a short
 * aim delay, flies in a straight line toward Samus, and restarts once it leaves a camera-relative
 * flight window. Settings of the SharingPoints kind mark a special Rinka, which takes its position
 * from a pool of shared spawn points reserved against the current camera. While the door loader
 * defers camera reads, those reservations are queued and must be finished by
 * CompleteLoaderTimeCameraReads before any Rinka AI runs. The camera has to be set each frame
 * through BeginEnemyFrame, because both the reservation pool and the flight-window test read it.
 * Once RequestTermination is called, special Rinkas die, or are deleted instead of restarting.
 */
using System;
using System.Collections.Generic;

namespace SuperMetroid.Core.Bosses.MotherBrain;

using Enemies;
using Enemies.Projectiles;
using DistanceAcrossRoomEdge = SuperMetroid.Core.Compatibility.DistanceAcrossRoomEdge;

internal sealed partial class RinkaBehavior : IEnemySpecies, IEnemySpawnFactory<RinkaSpawnSettings>, IEnemyEntityFactory
{
    readonly EnemyCollision _collision;
    readonly EnemyFrameContext _frameContext;
    readonly EnemyProjectileEngine _projectiles;
    readonly EnemyDeathsAndDrops _deathsAndDrops;
    /// <summary>
    /// This class only ever sets this to true; it is read by the AI, freeze, recycle and restart
    /// paths to stop Rinkas.
    /// </summary>
    bool _rinkaTerminationFlag;
    /// <summary>
    /// The camera position read by the flight-window test and passed to the spawn pool when
    /// reserving; it is refreshed each frame and before each deferred reservation.
    /// </summary>
    Spatial.Position16<Spatial.RoomPixels> _rinkaCamera;

    const DustExplosionAnimation DeathDust = DustExplosionAnimation.SmallExplosion;

    public EnemyOccupant Create(
        RoomEnemyOccupant occupant, RinkaSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new RinkaEntity(this, occupant, place, common, settings));

    /// <summary>
    /// One pool of spawn points shared by every special Rinka this behavior creates, so two Rinkas
    /// never hold the same point through it.
    /// </summary>
    readonly RinkaSpawnReservations _spawnReservations = new();
    /// <summary>
    /// Reservations waiting for a valid camera, kept in creation order and drained from the front.
    /// </summary>
    readonly List<DeferredRinkaSpawn> _deferredRinkaSpawns = new();

    internal RinkaBehavior(
        EnemyCollision collision, EnemyFrameContext frameContext, EnemyProjectileEngine projectiles,
        EnemyDeathsAndDrops deathsAndDrops)
    {
        _collision = collision;
        _frameContext = frameContext;
        _projectiles = projectiles;
        _deathsAndDrops = deathsAndDrops;
    }

    internal void RequestTermination()
    {
        _rinkaTerminationFlag = true;
    }

    internal void SetRinkaCamera(Spatial.Position16<Spatial.RoomPixels> camera)
    {
        _rinkaCamera = camera;
    }

    internal RinkaEnemyState InitializeRinka(RinkaSpawnSettings rinkaSpawnSettings, RoomEnemyPlace place)
    {
        RinkaEnemyState rinkaEnemyState = new(
            RinkaAction.WatchForLeavingViewport,
            LifeAnimation(rinkaSpawnSettings),
            rinkaSpawnSettings);
        // All three flags are cleared first and then set again per kind, so the result does not
        // depend on what the place held before. Special Rinkas end up animating and processed off
        // screen but not respawning if killed; ordinary ones respawn if killed but are not
        // processed off screen.
        place.Presence = place.Presence.Without(EnemyPresence.RespawnsIfKilled);
        place.Processing = place.Processing.Without(EnemyProcessing.OffScreen | EnemyProcessing.Animates);
        place.Contact = place.Contact.Without(EnemyContact.IgnoresSamus);
        RinkaSharedSpawn? rinkaSharedSpawn = rinkaEnemyState.SharedSpawn;
        if (rinkaSharedSpawn is not null)
        {
            // At loader time the camera is not yet known, so the reservation is queued rather than
            // made with a stale camera.
            if (_frameContext.DeferLoaderTimeCameraReads)
                _deferredRinkaSpawns.Add(new DeferredRinkaSpawn(place, rinkaSharedSpawn));
            else
                ReserveSpecialRinkaSpawn(place, rinkaSharedSpawn);
            place.Processing = place.Processing.With(EnemyProcessing.OffScreen | EnemyProcessing.Animates);
            place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
        }
        else
        {
            place.Presence = place.Presence.With(EnemyPresence.RespawnsIfKilled);
            place.Processing = place.Processing.With(EnemyProcessing.Animates);
            place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
        }
        place.Shading = Assets.PictureShading.Standard;
        InitializeRinkaLife(rinkaSpawnSettings, place, rinkaEnemyState);
        return rinkaEnemyState;
    }

    void ReinitializeRinka(
        RoomEnemyOccupant occupant, RinkaSpawnSettings rinkaSpawnSettings, RoomEnemyPlace place,
        RinkaEnemyState state)
    {
        RinkaSharedSpawn? rinkaSharedSpawn = state.SharedSpawn;
        if (rinkaSharedSpawn is not null)
        {
            ReserveSpecialRinkaSpawn(place, rinkaSharedSpawn);
        }

        // A special Rinka goes to the centre of its last spawn point, which is the newly reserved
        // one if the reservation above succeeded and the previous one if it did not. An ordinary
        // Rinka is placed again by its occupant's spawn placement.
        place.Position = state.SharedSpawn is { } shared
            ? place.Position.WithWhole(RinkaSpawnReservations.Centre(shared.SpawnPoint))
            : occupant.Spawn.Placing.Place(place.Position);
        InitializeRinkaLife(rinkaSpawnSettings, place, state);
    }

    void InitializeRinkaLife(
        RinkaSpawnSettings rinkaSpawnSettings, RoomEnemyPlace place, RinkaEnemyState state)
    {
        // The aim delay is armed here (0x1B ticks) but only counts down after a Fire cue switches
        // the action to AimDelay.
        state.Action = RinkaAction.WatchForLeavingViewport;
        state.AimDelay.LastFor(0x1B);
        state.Velocity = default;
        // A special Rinka restarting after termination is deleted and gets no fresh animation.
        if (IsSpecialRinka(rinkaSpawnSettings) && _rinkaTerminationFlag)
        {
            place.Presence = place.Presence.With(EnemyPresence.Deleted);
            return;
        }

        state.Playback = RinkaEnemyState.Starting(LifeAnimation(rinkaSpawnSettings));
        place.AnimationClock.Restart();
    }

    static RinkaSegment LifeAnimation(RinkaSpawnSettings rinkaSpawnSettings)
    {
        if (!IsSpecialRinka(rinkaSpawnSettings))
        {
            return RinkaSegment.Ordinary;
        }

        return RinkaSegment.KeptRunningOffScreen;
    }

    public bool HasDeferredLoaderTimeCameraReads => _deferredRinkaSpawns.Count > 0;

    public void CompleteLoaderTimeCameraReads(
        Func<RoomEnemyPlace, bool> loaderInitializedPlace, Spatial.Position16<Spatial.RoomPixels> camera)
    {
        Ensure.NotNull(loaderInitializedPlace);
        // Stops at the first entry whose place the loader has not initialized yet, leaving it and
        // every later entry for a later call.
        while (_deferredRinkaSpawns.Count > 0 && loaderInitializedPlace(_deferredRinkaSpawns[0].Place))
        {
            DeferredRinkaSpawn deferredSpawn = _deferredRinkaSpawns[0];
            _deferredRinkaSpawns.RemoveAt(0);
            SetRinkaCamera(camera);
            ReserveSpecialRinkaSpawn(deferredSpawn.Place, deferredSpawn.Shared);
        }
    }

    /// <summary>
    /// Built once per instance on first access, since the handlers call instance methods and read
    /// instance fields.
    /// </summary>
    IdentityTable<RinkaAction, Action<
            RoomEnemyOccupant, RinkaSpawnSettings, RoomEnemyPlace, RinkaEnemyState, Samus.SamusState>>
        RunRinkaMainForRinkaAction
    {
        get => field ??= new(new Dictionary<RinkaAction, Action<
            RoomEnemyOccupant, RinkaSpawnSettings, RoomEnemyPlace, RinkaEnemyState, Samus.SamusState>>
        {
            [RinkaAction.WatchForLeavingViewport] = (occupant, settings, place, state, _) =>
            {
                // A waiting Rinka does not move, so it only restarts if the camera moved away from
                // it.
                if (RinkaIsOutsideFlightWindow(place))
                {
                    RecycleRinkaAfterLeavingViewport(occupant, settings, place, state);
                }
            },
            [RinkaAction.AimDelay] = (_, _, place, state, samus) =>
            {
                // While the countdown still runs nothing else happens this frame.
                if (state.AimDelay.StepKeepsRunning())
                {
                    return;
                }

                // From here on the Rinka can hurt Samus and keeps being processed off screen, so
                // it can fly out of view and be detected as gone.
                state.Action = RinkaAction.Flying;
                place.Contact = place.Contact.Without(EnemyContact.IgnoresSamus);
                place.Processing = place.Processing.With(EnemyProcessing.OffScreen);
                // The aim uses the Samus-to-Rinka distance on each axis, measured across the room
                // edge. The x speed comes from this angle turned a quarter turn, and the y speed
                // from a further quarter turn, so the two components are a quarter turn apart. The
                // velocity is fixed now and does not follow Samus afterwards.
                Spatial.TrigonometryAngle approachAngle = EnemyMath.CalculateAimAngle(new Spatial.Offset16<Spatial.RoomPixels>(
                    DistanceAcrossRoomEdge.Apart(samus.Position.X.Whole, place.Position.X.Whole),
                    DistanceAcrossRoomEdge.Apart(samus.Position.Y.Whole, place.Position.Y.Whole)))
                    .TurnedBy(Spatial.TrigonometryAngle.QuarterTurn);
                state.Velocity = new Spatial.PixelVelocity<Spatial.RoomPixels>(
                    EnemyMath.SineSpeed(RinkaLifeDefinitions.Speed, approachAngle),
                    EnemyMath.SineSpeed(RinkaLifeDefinitions.Speed,
                        approachAngle.TurnedBy(Spatial.TrigonometryAngle.QuarterTurn)));
            },
            [RinkaAction.Flying] = (occupant, settings, place, state, _) =>
            {
                // The position moves first and the window is tested after, so a Rinka restarts on
                // the frame it crosses out.
                place.Position = place.Position.Advance(state.Velocity.ToDisplacement());
                if (RinkaIsOutsideFlightWindow(place))
                {
                    RecycleRinkaAfterLeavingViewport(occupant, settings, place, state);
                }
            },
            [RinkaAction.DeathRespawnDelay] = (occupant, settings, place, state, _) =>
            {
                // After the two-tick delay set on death, the Rinka comes back with 10 health at
                // its spawn point.
                if (state.RespawnDelay.StepKeepsRunning())
                {
                    return;
                }

                place.Health = 10;
                ReinitializeRinka(occupant, settings, place, state);
            },
        });
    }

    void RunRinkaMain(
        RoomEnemyOccupant occupant, RinkaSpawnSettings rinkaSpawnSettings,
        RoomEnemyPlace place, RinkaEnemyState state,
        Samus.SamusState samus)
    {
        // Any queued reservation left over means the loader never finished, and flying with an
        // unset position would be wrong.
        if (_deferredRinkaSpawns.Count > 0)
        {
            throw new InvalidOperationException(
                "A Rinka ran before the door loader chose every special Rinka's spawn point.");
        }

        // A terminated special Rinka frees its point and dies before its action runs.
        if (IsSpecialRinka(rinkaSpawnSettings) && _rinkaTerminationFlag)
        {
            ReleaseSpecialRinkaSpawn(state);
            RunRinkaDeathAnimation(occupant);
            return;
        }

        RunRinkaMainForRinkaAction[state.Action](occupant, rinkaSpawnSettings, place, state, samus);
    }

    internal void ResolveRinkaCombatAfterCommon(
        RoomEnemyOccupant occupant, RinkaSpawnSettings rinkaSpawnSettings, RoomEnemyPlace place,
        RinkaEnemyState state)
    {
        // Only a killing blow (health exactly 0) is handled here; other hits are left to the
        // common reaction.
        if (place.Health != 0)
        {
            return;
        }

        // The point is released before the branch, so a special Rinka that dies frees its point
        // even though it stays in the room.
        ReleaseSpecialRinkaSpawn(state);
        if (!IsSpecialRinka(rinkaSpawnSettings))
        {
            RunRinkaDeathAnimation(occupant);
            return;
        }

        // A killed special Rinka is hidden and harmless rather than removed, shows a small dust
        // burst, and restarts through DeathRespawnDelay two ticks later.
        place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
        place.Presence = place.Presence.With(EnemyPresence.Hidden);
        SpawnRinkaDustExplosion(place.Position.Whole);
        state.Action = RinkaAction.DeathRespawnDelay;
        state.RespawnDelay.LastFor(2);
    }

    internal bool ThawOrDieWhileFrozen(RoomEnemyOccupant occupant, RinkaEnemyState rinkaEnemyState)
    {
        RoomEnemyPlace place = occupant.Place;
        // A frozen Rinka outside the flight window is thawed so its normal AI can restart it.
        if (RinkaIsOutsideFlightWindow(place))
        {
            place.Freeze.End();
        }

        // Here the flag alone decides, for ordinary and special Rinkas alike; true tells the
        // caller the Rinka died.
        if (!_rinkaTerminationFlag)
        {
            return false;
        }

        ReleaseSpecialRinkaSpawn(rinkaEnemyState);
        RunRinkaDeathAnimation(occupant);
        return true;
    }

    /// <summary>
    /// Cues from the animation segments drive visibility. Hide makes the Rinka invisible and
    /// harmless, HideAndProcessOffScreen also keeps it processed off screen, and Fire reveals it
    /// and starts the aim delay.
    /// </summary>
    static IdentityTable<RinkaCueKind, Action<RoomEnemyPlace, RinkaEnemyState>>
        ApplyRinkaCueForRinkaCueKind { get; } = new(new Dictionary<RinkaCueKind, Action<
            RoomEnemyPlace, RinkaEnemyState>>
        {
            [RinkaCueKind.Hide] = (place, _) =>
            {
                place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
                place.Presence = place.Presence.With(EnemyPresence.Hidden);
            },
            [RinkaCueKind.HideAndProcessOffScreen] = (place, _) =>
            {
                place.Processing = place.Processing.With(EnemyProcessing.OffScreen);
                place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
                place.Presence = place.Presence.With(EnemyPresence.Hidden);
            },
            [RinkaCueKind.Fire] = (place, rinkaEnemyState) =>
            {
                place.Contact = place.Contact.Without(EnemyContact.IgnoresSamus);
                place.Presence = place.Presence.Without(EnemyPresence.Hidden);
                rinkaEnemyState.Action = RinkaAction.AimDelay;
            },
        });

    static void ApplyRinkaCue(RoomEnemyPlace place, RinkaEnemyState state, RinkaCue cue)
    {
        ApplyRinkaCueForRinkaCueKind[cue.Kind](place, state);
    }

    void RecycleRinkaAfterLeavingViewport(
        RoomEnemyOccupant occupant, RinkaSpawnSettings rinkaSpawnSettings, RoomEnemyPlace place,
        RinkaEnemyState state)
    {
        // A special Rinka gives up its point before restarting, so ReinitializeRinka can reserve
        // again and may get a different point.
        if (IsSpecialRinka(rinkaSpawnSettings))
        {
            ReleaseSpecialRinkaSpawn(state);
            if (_rinkaTerminationFlag)
            {
                place.Presence = place.Presence.With(EnemyPresence.Deleted);
                return;
            }
        }

        ReinitializeRinka(occupant, rinkaSpawnSettings, place, state);
    }

    void ReserveSpecialRinkaSpawn(RoomEnemyPlace place, RinkaSharedSpawn shared)
    {
        // Reserve gives null when no point can be had; the shared spawn and position then stay as
        // they were and nothing is held.
        if (_spawnReservations.Reserve(shared.SpawnPoint, _rinkaCamera) is not { } spawnPoint)
        {
            return;
        }

        // SpawnPoint is the last point used, passed back as the request on the next reservation;
        // HeldSpawnPoint marks a live reservation that must be released.
        shared.SpawnPoint = spawnPoint;
        shared.HeldSpawnPoint = spawnPoint;
        place.Position = place.Position.WithWhole(RinkaSpawnReservations.Centre(spawnPoint));
    }

    void ReleaseSpecialRinkaSpawn(RinkaEnemyState state)
    {
        // Ordinary Rinkas and special ones holding nothing return here, so releasing twice does no
        // harm.
        if (state.SharedSpawn is not { HeldSpawnPoint: { } spawnPoint } shared)
        {
            return;
        }

        _spawnReservations.Release(spawnPoint);
        shared.HeldSpawnPoint = null;
    }

    bool RinkaIsOutsideFlightWindow(RoomEnemyPlace place)
    {
        // Places before the room count as outside. Each coordinate is shifted by 16 and taken
        // relative to the camera; the window is 0x100 wide vertically and 0x120 wide horizontally.
        if (Compatibility.OffRoomPlaces.LiesBeforeRoom(place.Position.Y.Whole))
        {
            return true;
        }

        int relativeScreenY = Compatibility.CameraPastRoomEdge.FromCamera(
            place.Position.Y.Whole + 16, _rinkaCamera.Y);
        if (relativeScreenY is < 0 or >= 0x100)
        {
            return true;
        }

        if (Compatibility.OffRoomPlaces.LiesBeforeRoom(place.Position.X.Whole))
        {
            return true;
        }

        int relativeScreenX = Compatibility.CameraPastRoomEdge.FromCamera(
            place.Position.X.Whole + 16, _rinkaCamera.X);
        return relativeScreenX is < 0 or >= 0x120;
    }

    /// <summary>
    /// Only the SharingPoints kind of settings makes a Rinka special.
    /// </summary>
    static bool IsSpecialRinka(RinkaSpawnSettings rinkaSpawnSettings) => rinkaSpawnSettings is RinkaSpawnSettings.SharingPoints;

    readonly record struct DeferredRinkaSpawn(RoomEnemyPlace Place, RinkaSharedSpawn Shared);

    /// <summary>
    /// Bombs skip the generic death and hit burst; the outcome is left to the entity's own
    /// after-common handler.
    /// </summary>
    internal static EnemyBombReaction RinkaBombReaction(RinkaEntity rinka) =>
        new()
        {
            RunsGenericDeath = false,
            ShowsHitBurst = EnemyBombReaction.NeverShowsHitBurst,
            AfterCommon = Ensure.NotNull(rinka, nameof(rinka)).ResolveCombatAfterCommon,
        };

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
        [EnemyDefinitionId.Rinka];

    internal void RunRinkaMainAi(RoomEnemyOccupant occupant, RinkaSpawnSettings rinkaSpawnSettings,
        RoomEnemyPlace place, RinkaEnemyState rinkaEnemyState, IEnemyAiFrame frame) =>
        RunRinkaMain(occupant, rinkaSpawnSettings, place, rinkaEnemyState, frame.Samus);

    internal static void AdvanceRinkaTypedAnimation(
        RoomEnemyPlace place, RinkaEnemyState rinkaEnemyState) =>
        EnemyAnimationPlayback.Advance(
            place,
            rinkaEnemyState,
            RinkaAnimations.Segments,
            static state => state.Playback,
            static (state, playback) => state.Playback = playback,
            (state, cue) =>
            {
                ApplyRinkaCue(place, state, cue);
                return null;
            });

    /// <summary>
    /// Hidden Rinkas are ignored by power bombs entirely.
    /// </summary>
    internal static EnemyPowerBombReaction RinkaPowerBombReaction(RinkaEntity rinka) =>
        new()
        {
            SkipsEnemy = IsHidden,
            Lethal = EnemyPowerBombLethal.SpeciesOwned,
            AfterCommon = Ensure.NotNull(rinka, nameof(rinka)).ResolveCombatAfterCommon,
        };

    static bool IsHidden(RoomEnemyPlace enemy) =>
        enemy.Presence.HasAny(EnemyPresence.Hidden);

    internal static EnemyShotReaction RinkaShotReaction(RinkaEntity rinka) =>
        new()
        {
            Lethal = EnemyShotLethal.SpeciesOwned,
            ShowsHitBurst = EnemyShotReaction.NeverShowsHitBurst,
            AfterCommon = Ensure.NotNull(rinka, nameof(rinka)).ResolveCombatAfterCommon,
        };

    /// <summary>
    /// Touch is resolved as ordinary but without its death animation, so a Rinka killed by contact
    /// takes the same death path as one killed by a shot.
    /// </summary>
    internal void ReactToRinkaTouch(RoomEnemyOccupant occupant,
        RinkaSpawnSettings rinkaSpawnSettings, EnemyTouchContext context, RinkaEnemyState rinkaEnemyState)
    {
        _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Skip);
        ResolveRinkaCombatAfterCommon(occupant, rinkaSpawnSettings, context.Place, rinkaEnemyState);
    }

    public void BeginEnemyFrame(RoomEnemyFrame frame)
    {
        // Refreshing the camera here lets the AI, freeze and reservation code all see this frame's
        // camera.
        SetRinkaCamera(frame.Camera);
    }

    internal void SpawnRinkaDustExplosion(Spatial.Position16<Spatial.RoomPixels> position) =>
        _projectiles.SpawnDustOrExplosion(position, DeathDust);

    internal void RunRinkaDeathAnimation(RoomEnemyOccupant rinka)
    {
        RoomEnemyPlace place = rinka.Place;
        // The kill is recorded before removal. The respawn flag comes from the place, which
        // initialization sets only for ordinary Rinkas.
        _deathsAndDrops.RecordKill(place);
        _deathsAndDrops.RemoveKilledEnemy(rinka,
            EnemyDeathExplosion.Small, place.Presence.HasAny(EnemyPresence.RespawnsIfKilled));
    }
}
