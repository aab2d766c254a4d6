/*
 * Turns each frame's step of the Mother Brain rainbow beam and death sequence into effects on the
 * room: colour fades, body visibility, explosion and dust projectiles, door fragments, music and
 * sound requests, earthquake, the shared Samus projectile cooldown and the baby Metroid spawn.
 * RunLiveMotherBrainRainbowBeam advances the escape typewriter first, packs that result and the
 * frame's inputs into sequence.Step, publishes the step and then passes it to
 * ApplyLiveMotherBrainRainbowState. That method applies the beam colours, health colours and then
 * ApplyLiveMotherBrainDeath, so later writes to the shared MotherBrainEnemyState and its colours
 * come after earlier ones in the same frame. Every projectile spawn gives up silently when
 * allocation returns null.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

using Artwork;
using Audio;
using Bosses.Artwork;
using Compatibility;
using Enemies;
using Enemies.Projectiles;
using Escape;
using Escape.Artwork;
using Fx;
using Rooms.Backgrounds;
using Rooms.RoomObjects;
using Samus;
using Samus.Projectiles;
using Spatial;

internal sealed partial class MotherBrainRainbowAndDeath : IStateGraphNode
{
    private readonly EnemyPassEvents _passEvents;

    private readonly EnemyRoomBinding _room;

    private readonly EnemyProjectileEngine _projectiles;

    private readonly RoomEarthquake _earthquake;

    private readonly EnemyAudioQueue _audio;

    private readonly EnemyPresentation _presentation;

    private readonly EnemyFrameContext _frameContext;

    private readonly MotherBrainEncounter _motherBrainEncounter;

    private readonly IMotherBrainRoomActors _roomActors;

    private readonly MotherBrainProjectiles _projectileAttacks;

    private readonly MotherBrainEncounterAccess _access;

    private readonly BossArtworkBinding _bossArtwork;

    /// <summary>
    /// Copies each collaborator out of the dependency bundle; nothing here checks for null, so a
    /// missing dependency only fails when first used.
    /// </summary>
    internal MotherBrainRainbowAndDeath(MotherBrainRainbowAndDeathDependencies dependencies)
    {
        _bossArtwork = dependencies.BossArtwork;
        _passEvents = dependencies.PassEvents;
        _room = dependencies.Room;
        _projectiles = dependencies.Projectiles;
        _earthquake = dependencies.Earthquake;
        _audio = dependencies.Audio;
        _presentation = dependencies.Presentation;
        _frameContext = dependencies.FrameContext;
        _motherBrainEncounter = dependencies.MotherBrainEncounter;
        _roomActors = dependencies.RoomActors;
        _projectileAttacks = dependencies.ProjectileAttacks;
        _access = dependencies.Access;
    }

    /// <summary>
    /// Applies the death and escape half of a step. Each effect is tested on its own, so several
    /// can fire in one frame, and they run in the order written here. It runs after
    /// ApplyMotherBrainBeamColours, so its fades are written after the beam colours of the same
    /// step.
    /// </summary>
    internal void ApplyLiveMotherBrainDeath(
        MotherBrainEnemyState state,
        MotherBrainRainbowBeamAttackStepResult step)
    {
        // The cue sound is requested even when SpawnMotherBrainDeathExplosion could not allocate a
        // projectile and returned early.
        foreach (MotherBrainDeathExplosionRequest request in step.DeathExplosions)
        {
            SpawnMotherBrainDeathExplosion(state, request);
            _motherBrainEncounter.RequestCueSound(request.Sound);
        }

        if (step.Starts(MotherBrainStepEffect.BrainDetached))
        {
            state.Colours.DetachBrain();
        }

        if (step.Starts(MotherBrainStepEffect.BodyFlickers))
        {
            // Visibility follows whether the death fade cadence is due at the body's current frame
            // counter; With/Without change only the Hidden flag and keep the other presence flags.
            state.DeathHidesBodyLayer = MotherBrainCadenceDefinitions.DeathFadeHidesBody.IsDue(
                state.Body.FrameCounter);
            state.Body.Presence = state.DeathHidesBodyLayer
                ? state.Body.Presence.With(EnemyPresence.Hidden)
                : state.Body.Presence.Without(EnemyPresence.Hidden);
            if (step.DeathFadeImage is { } fadeImage)
            {
                state.Colours.ShowFade(fadeImage);
            }
        }

        // Checked after BodyFlickers, so if both start in one step the body ends hidden, the
        // flicker flag is reset to false and the body parts are removed.
        if (step.Starts(MotherBrainStepEffect.BodyCleared))
        {
            state.DeathHidesBodyLayer = false;
            state.Body.Presence = state.Body.Presence.With(EnemyPresence.Hidden);
            state.BodyParts.Clear();
        }

        // Applied after any DeathFadeImage from the flicker block in the same step.
        if (step.CorpseFadeImage is { } corpseFadeImage)
        {
            state.Colours.ShowFade(corpseFadeImage);
        }

        // Every dust request spawns a projectile, but only requests that carry a sound queue it,
        // at low priority.
        foreach (MotherBrainCorpseDustRequest request in step.CorpseDustRequests)
        {
            _projectiles.SpawnDustOrExplosion(request.Position, request.Animation);
            if (request.Sound is { } sound)
            {
                _audio.QueueEnemySound(sound, SoundRequestPriority.Low);
            }
        }

        // The three music requests share the shortest delay; when several start in one step they
        // are requested in this order: stop, load the data set, select the escape track.
        if (step.Starts(MotherBrainStepEffect.MusicStop))
        {
            _motherBrainEncounter.RequestMusic(
                MusicRequest.Stop,
                MusicQueueDelay.Shortest);
        }

        if (step.Starts(MotherBrainStepEffect.EscapeMusic))
        {
            _motherBrainEncounter.RequestMusic(
                MusicRequest.LoadDataSet(MusicDataSet.RidleyAndDraygonBattles),
                MusicQueueDelay.Shortest);
        }

        if (step.Starts(MotherBrainStepEffect.EscapeMusicTrack))
        {
            _motherBrainEncounter.RequestMusic(
                MusicRequest.SelectTrack(MusicTrack.Escape),
                MusicQueueDelay.Shortest);
        }

        // Creates the Zebes typewriter that RunLiveMotherBrainRainbowBeam steps at the start of
        // each later frame, and moves the body to the room corner.
        if (step.Starts(MotherBrainStepEffect.EscapeTypewriterSetup))
        {
            state.EscapeTypewriter = new EscapeTypewriterState(
                _bossArtwork.EscapeTypewriterPresentation.Get(EscapeTypewriterMessageId.Zebes));
            state.BodyPlacement = MotherBrainBodyPlacement.AtRoomCorner;
        }

        if (step.EscapeDoorExplosion is { } doorExplosion)
        {
            _projectiles.SpawnDustOrExplosion(doorExplosion.Position, doorExplosion.Animation);
            _audio.QueueEnemySound(doorExplosion.Sound.SoundEffect, doorExplosion.Sound.Priority);
        }

        if (step.EscapeDoorObject is { } escapeObject)
        {
            _access.RequestMotherBrainObject(escapeObject.Block, escapeObject.RoomObject);
        }

        foreach (MotherBrainEscapeDoorParticleSpawnRequest request in step.EscapeDoorParticleSpawns)
        {
            SpawnMotherBrainDoorFragment(request.Fragment);
        }

        // Allocation can fail when no projectile slot is free; the subtitle is pinned only when
        // one was obtained.
        if (step.Starts(MotherBrainStepEffect.EscapeSubtitle))
        {
            EnemyProjectile? subtitle = _projectiles.AllocateEnemyProjectile(
                RoomEnemyProjectileKind.MotherBrainEscapeSubtitle,
                _projectileAttacks.Projectile,
                SpriteGraphics.SharedStandard,
                new MotherBrainEffectAnimation(
                    _projectileAttacks.Projectile,
                    MotherBrainEffectSegment.EscapeSubtitle));
            if (subtitle is not null)
            {
                MotherBrainProjectiles.PinMotherBrainEscapeSubtitle(subtitle);
            }
        }
    }

    /// <summary>
    /// Allocates a death explosion, binds it to the enemy state and the request offset, sets its
    /// velocity from the same offset and then hands it to RunMotherBrainDeathExplosion, so the
    /// state and velocity exist before that call.
    /// </summary>
    internal void SpawnMotherBrainDeathExplosion(
        MotherBrainEnemyState state,
        MotherBrainDeathExplosionRequest request)
    {
        DustExplosionAnimation animation = request.Animation;
        EnemyProjectile? explosion = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.MotherBrainDeathExplosion,
            _projectileAttacks.Projectile,
            SpriteGraphics.SharedStandard,
            new DustExplosionProjectileAnimation(animation));
        if (explosion is null)
        {
            return;
        }

        _projectileAttacks.Projectile.BodyExplosions.Start(
            explosion,
            new MotherBrainBodyExplosionState(state, request.Offset));
        explosion.Velocity = FollowingExplosionLeftVelocity.Of(request.Offset);
        _projectileAttacks.Projectile.RunMotherBrainDeathExplosion(explosion);
    }

    /// <summary>
    /// Door fragments are placed from a fixed base of (16, 128) in room pixels plus the
    /// definition's offset; an offset of (8, -16) gives (24, 112). The velocity also comes from the
    /// definition.
    /// </summary>
    internal void SpawnMotherBrainDoorFragment(MotherBrainDoorFragmentDefinition definition)
    {
        EnemyProjectile? fragment = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.MotherBrainEscapeDoorFragment,
            _projectileAttacks.Projectile,
            SpriteGraphics.SharedStandard,
            new MotherBrainEffectAnimation(
                _projectileAttacks.Projectile,
                MotherBrainEffectSegment.EscapeDoorParticle));
        if (fragment is null)
        {
            return;
        }

        fragment.Position = fragment.Position.WithWhole(
            new Position16<RoomPixels>(16, 128) + definition.Offset);
        fragment.Velocity = definition.Velocity;
        _projectileAttacks.Projectile.DoorFragments.Start(
            fragment,
            new MotherBrainDoorFragmentState());
    }

    private static void WriteZebesTypewriterGlyph(
        MotherBrainEnemyState state,
        EscapeTypewriterGlyph glyph)
    {
        // Draws one glyph picture at its corner into the Zebes warning layer.
        state.ZebesWarning.Write(new WrittenPicture(glyph.Picture, glyph.Corner));
    }

    /// <summary>
    /// Steps the typewriter before the sequence so this frame's step already sees whether typing
    /// has finished. Without a typewriter the flag stays false.
    /// </summary>
    internal void RunLiveMotherBrainRainbowBeam(
        MotherBrainRainbowBeamAttackSequence sequence,
        SamusState samus,
        int enemyFrameCounter,
        SamusBombProjectileSystem samusBombs)
    {
        MotherBrainEnemyState state = Ensure.NotNull(sequence, nameof(sequence)).Encounter;
        bool typewriterFinished = false;
        if (state.EscapeTypewriter is { } typewriter)
        {
            EscapeTypewriterStep step = typewriter.Step();
            typewriterFinished = step is EscapeTypewriterStep.Complete;
            // Only Typed steps write a glyph and only TypedWithClick steps request the click cue;
            // these are two separate pattern tests on the same step.
            if (step is EscapeTypewriterStep.Typed typed)
            {
                WriteZebesTypewriterGlyph(state, typed.Glyph);
            }

            if (step is EscapeTypewriterStep.TypedWithClick)
            {
                _motherBrainEncounter.RequestCueSound(EscapeTypewriterDefinitions.ZebesClick);
            }
        }

        // The random seed is read from the room generator, while the Generate delegate lets the
        // sequence draw more numbers itself. RoomEarthquakeStopped is the inverse of IsShaking.
        MotherBrainRainbowBeamAttackStepResult current = sequence.Step(
            samus,
            new RainbowBeamAttackFrame
            {
                EnemyFrameCounter = enemyFrameCounter,
                EnemyPassCount = _frameContext.EnemyPassCount,
                PowerBombActive = samusBombs.PowerBombExplosion.IsActive,
                RandomNumberSeed = MotherBrainRandomSample.FromGenerator(_room.Random.Read()),
                NextRandomNumber = _room.Random.Generate,
                Language = _room.Session.Language,
                TypewriterFinished = typewriterFinished,
                RoomEarthquakeStopped = !_earthquake.IsShaking,
            });
        // The step is published before any of its effects are applied.
        _passEvents.Publish(new MotherBrainDeathStepTaken(current));
        ApplyLiveMotherBrainRainbowState(state, sequence, current, samus, samusBombs);
    }

    /// <summary>
    /// Applies a whole step result. The order is fixed: rainbow cycle reset, beam colours, health
    /// colours, death effects, sounds, earthquake, cooldown, baby spawn, rainbow explosion.
    /// </summary>
    internal void ApplyLiveMotherBrainRainbowState(
        MotherBrainEnemyState state,
        MotherBrainRainbowBeamAttackSequence sequence,
        MotherBrainRainbowBeamAttackStepResult current,
        SamusState samus,
        SamusBombProjectileSystem samusBombs)
    {
        _ = Ensure.NotNull(state, nameof(state));
        _ = Ensure.NotNull(sequence, nameof(sequence));
        _ = Ensure.NotNull(samusBombs, nameof(samusBombs));
        // Runs before the colours, so a rainbow colour step in the same frame starts from
        // CycleStart.
        if (current.Starts(MotherBrainStepEffect.FinalBeamFired))
        {
            state.NextRainbowImage = MotherBrainRainbowImage.CycleStart;
        }

        ApplyMotherBrainBeamColours(state, current);
        // Health colours are written after the beam colours and only while they are enabled and
        // the corpse is revived; the band comes from the head's health.
        if (sequence.State.HealthColoursEnabled &&
            sequence.State.Phase2CorpseState == MotherBrainPhase2CorpseState.Revived)
        {
            state.Colours.ShowHealth(MotherBrainHealthBand.Of(state.Head.Health));
        }

        ApplyLiveMotherBrainDeath(state, current);
        if (current.Starts(MotherBrainStepEffect.RainbowBeamSound))
        {
            // The same effect either starts or stops the drain sound, depending on the sequence's
            // RainbowBeamSoundPlaying flag.
            _motherBrainEncounter.RequestRainbowBeamSound(
                sequence.State.RainbowBeamSoundPlaying
                    ? MotherBrainSoundDefinitions.StartRainbowDrain
                    : MotherBrainSoundDefinitions.StopRainbowDrain);
        }

        if (current.Starts(MotherBrainStepEffect.ChargeSound) ||
            current.Starts(MotherBrainStepEffect.FinalBeamFired))
        {
            _motherBrainEncounter.RequestBodySound((SoundEffectId)EnemySoundStop.Any);
        }

        // The sound is requested whenever an explosion is reported, even if the projectile later
        // cannot be allocated.
        if (current.Explosion is not null)
        {
            _motherBrainEncounter.RequestBodySound((SoundEffectId)EnemySound.SmallExplosion);
        }

        if (current.Earthquake is { } earthquake)
        {
            earthquake.ApplyTo(_earthquake);
        }

        // The drain sound is stopped here; the colour restore for BeamEnded happens in
        // ApplyMotherBrainBeamColours unless a drain or revival image takes precedence there.
        if (current.Starts(MotherBrainStepEffect.BeamEnded))
        {
            _motherBrainEncounter.RequestRainbowBeamSound(
                MotherBrainSoundDefinitions.StopRainbowDrain);
        }

        if (current.SamusProjectileCooldown is { } cooldown)
        {
            samusBombs.SetSharedCooldown(cooldown);
        }

        if (current.Starts(MotherBrainStepEffect.BabySpawn))
        {
            _roomActors.SpawnBabyMetroid(sequence);
        }

        if (current.Explosion is { } explosion)
        {
            // The explosion is anchored to Samus's position before this step's movement if the
            // step reports movement, otherwise to her current position.
            Position16<RoomPixels> samusBeforeMovement = current.Movement is { } movement
                ? movement.Before.Whole
                : samus.Position.Whole;
            SpawnMotherBrainRainbowExplosion(samusBeforeMovement, explosion);
        }
    }

    /// <summary>
    /// Spawns a rainbow beam explosion that follows the offset. With Samus at (100, 150) and an
    /// offset of (-8, 4), it is placed at (92, 154) and gets its velocity from that offset.
    /// </summary>
    internal void SpawnMotherBrainRainbowExplosion(
        Position16<RoomPixels> samusBeforeMovement,
        MotherBrainRainbowExplosionRequest request)
    {
        EnemyProjectile? explosion = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.MotherBrainRainbowBeamExplosion,
            _projectileAttacks.Projectile,
            SpriteGraphics.SharedStandard,
            new DustExplosionProjectileAnimation(
                DustExplosionAnimation.MotherBrainRainbowBeamExplosion));
        if (explosion is null)
        {
            return;
        }

        _projectileAttacks.Projectile.FollowingExplosions.Start(
            explosion,
            new MotherBrainFollowingExplosionState(request.Offset));
        explosion.Velocity = FollowingExplosionLeftVelocity.Of(request.Offset);
        explosion.Position = explosion.Position.WithWhole(
            samusBeforeMovement + request.Offset);
    }

    /// <summary>
    /// Only the first matching branch applies: drain image, revival image, restore on BeamEnded,
    /// drained rainbow, then the cycling rainbow.
    /// </summary>
    private static void ApplyMotherBrainBeamColours(
        MotherBrainEnemyState state,
        MotherBrainRainbowBeamAttackStepResult step)
    {
        if (step.DrainColourImage is { } drainImage)
        {
            state.Colours.ShowFade(drainImage);
        }
        else if (step.RevivalColourImage is { } revivalImage)
        {
            state.Colours.ShowFade(revivalImage);
        }
        else if (step.Starts(MotherBrainStepEffect.BeamEnded))
        {
            state.Colours.ShowRestored();
        }
        else if (step.Starts(MotherBrainStepEffect.DrainedBeamRanOut))
        {
            state.Colours.ShowRainbow(MotherBrainRainbowImage.Drained);
        }
        else if (step.Starts(MotherBrainStepEffect.RainbowColours) &&
            MotherBrainCadenceDefinitions.RainbowColoursStep.IsInSecondHalfAt(
                state.Body.FrameCounter))
        {
            ListStep<MotherBrainRainbowImage> entry = state.NextRainbowImage;
            state.NextRainbowImage = entry.NextInCycle;
            state.Colours.ShowRainbow(entry.Entry);
        }
    }
}
