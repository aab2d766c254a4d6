/*
 * Runs the baby Metroid that joins the late Mother Brain fight. SpawnMotherBrainBabyMetroid claims
 * a free enemy place and sets it up as a joining spawn, with its state built by the rainbow-beam
 * sequence. InitializeMotherBrainBabyMetroid then makes that place animate and block the plasma
 * beam. Each frame, RunBabyMetroidCutsceneMainAi calls RunMotherBrainBabyMetroidMain, which steps
 * the cutscene state and turns the step result into shading, visibility, sound, music, dust and
 * palette effects. The Mother Brain state reached through baby.LateFight.Encounter supplies the
 * shared colours and pending cry count.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class BabyMetroidCutsceneBehavior: IEnemyEntityFactory, IEnemyJoiningFactory<BabyMetroidCutsceneState, EnemySpawnSettings>
{
    /// <summary>
    /// Turns each visibility request into an edit of the place's presence flags: Show clears
    /// Hidden, Hide sets it, and Unchanged leaves the place as it is.
    /// </summary>
    private static readonly IdentityTable<BabyMetroidVisibilityRequest, Action<RoomEnemyPlace>> ShowOrDeleteBabyMetroidForBabyMetroidVisibilityRequest =
        new(new Dictionary<BabyMetroidVisibilityRequest, Action<RoomEnemyPlace>> {
            [BabyMetroidVisibilityRequest.Show] = static place => place.Presence = place.Presence.Without(EnemyPresence.Hidden),
            [BabyMetroidVisibilityRequest.Hide] = static place => place.Presence = place.Presence.With(EnemyPresence.Hidden),
            [BabyMetroidVisibilityRequest.Unchanged] = static place => {}
        });
    /// <summary>
    /// Collaborators are copied once from the dependencies object in the constructor and are never
    /// reassigned.
    /// </summary>
    private readonly IEnemyLifecycle _lifecycle;
    private readonly EnemyRoomBinding _room;
    private readonly EnemyAudioQueue _audio;
    private readonly EnemyPlaces _places;
    private readonly EnemyFrameContext _frameContext;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly MotherBrainEncounter _motherBrainEncounter;

    /// <summary>
    /// Ensure.NotNull hands the registrar back, so the join for the BabyMetroidCutscene definition
    /// chains directly on it.
    /// </summary>
    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        Ensure.NotNull(registrar, nameof(registrar))
            .Joins(EnemyDefinitionId.BabyMetroidCutscene);
    }

    /// <summary>
    /// Wraps a freshly set-up entity in a running occupant, passing the shared cutscene state
    /// through as the encounter.
    /// </summary>
    public EnemyOccupant CreateJoining(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common, BabyMetroidCutsceneState encounter)
    {
        return EnemyOccupant.Running(BabyMetroidCutsceneEntity.SetUp(this, occupant, place, common, encounter));
    }

    internal BabyMetroidCutsceneBehavior(BabyMetroidCutsceneBehaviorDependencies dependencies)
    {
        _motherBrainEncounter = dependencies.MotherBrainEncounter;
        _lifecycle = dependencies.Lifecycle;
        _room = dependencies.Room;
        _audio = dependencies.Audio;
        _places = dependencies.Places;
        _frameContext = dependencies.FrameContext;
        _projectiles = dependencies.Projectiles;
    }

    /// <summary>
    /// Nothing spawns when no place is free, and the method returns without reporting it. Otherwise
    /// the fixed placement and its room definition feed the lifecycle setup, and the cutscene state
    /// is made for the place before setup begins.
    /// </summary>
    internal void SpawnMotherBrainBabyMetroid(MotherBrainRainbowBeamAttackSequence lateFight)
    {
        Ensure.NotNull(lateFight, nameof(lateFight));

        if (_places.FindFreePlace() is not { } place) {
            return;
        }
        RoomEnemyPlacement babyMetroid = MotherBrainBabyMetroidDefinitions.SpawnPopulation;
        RoomEnemyDefinition babyDefinition = _room.Definitions.ReadEnemyDefinition(babyMetroid.DefinitionId);
        JoiningEnemySpawn<BabyMetroidCutsceneState, EnemySpawnSettings> spawn = new(babyMetroid,
            babyMetroid.SpawnSettings, this, lateFight.MakeBaby(place));

        _lifecycle.SetUpSpawnedEnemy(_lifecycle.InitializePlaceFromDefinition(place, spawn, babyDefinition), spawn);
        // After setup, a place that animates starts on the origin-pointing frame and any other
        // place has its frame cleared to null.
        place.Frame = place.Processing.HasAny(EnemyProcessing.Animates) ? EnemyFrameId.PointAtOrigin : null;
        _places.CoverSpawn(place);
    }

    /// <summary>
    /// Shading is set from the current colours before the arrival is shown. Restarting the clock
    /// makes the first animation expiry count from this frame. The same baby instance is returned.
    /// </summary>
    internal static BabyMetroidCutsceneState InitializeMotherBrainBabyMetroid(RoomEnemyPlace place, BabyMetroidCutsceneState baby)
    {
        MotherBrainEnemyState motherBrain = baby.LateFight.Encounter;

        baby.Arrive();
        place.Contact = place.Contact.With(EnemyContact.BlocksPlasmaBeam);
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        ShowBabyMetroidShading(place, baby, motherBrain.Colours);
        place.AnimationClock.Restart();
        ShowBabyMetroidArrival(motherBrain.Colours);
        return baby;
    }

    internal static void ShowBabyMetroidArrival(MotherBrainColours colours)
    {
        Ensure.NotNull(colours, nameof(colours)).ShowBabyArrived();
    }

    internal void RunMotherBrainBabyMetroidMain(RoomEnemyPlace place, BabyMetroidCutsceneState baby,
        Samus.SamusState samus, Position16<RoomPixels> camera)
    {
        MotherBrainEnemyState motherBrain = baby.LateFight.Encounter;
        place.Shake.End();
        // The pending cries are consumed only in the heal or idle-until-no-health phases, and
        // outside those phases they stay pending. For example, a count of 3 during healing resets
        // to 0 and gives a single DrainCry request.
        if (motherBrain.PendingBabyCryCount != 0 && baby.Phase is BabyMetroidCutscenePhase.Flying.HealSamusToFullHealth or BabyMetroidCutscenePhase.Flying.IdleUntilNoHealth) {
            motherBrain.PendingBabyCryCount = 0;
            _motherBrainEncounter.RequestBodySound(BabyMetroidSoundDefinitions.DrainCry);
        }

        // A random value is read from the room on every frame, whether or not the step uses it.
        BabyMetroidCutsceneStepResult step = baby.Step(samus, motherBrain.Head.Position.Whole, camera, place.FrameCounter,
            _room.Random.Read());

        // The check uses the phase the frame began in, so the last healing frame still counts
        // after the step leaves that phase. The refill sound needs Samus at 81 health or more and
        // a due cadence on the enemy pass count.
        if (step.PhaseBefore is BabyMetroidCutscenePhase.Flying.HealSamusToFullHealth &&
            samus.Health >= 81 && MotherBrainCadenceDefinitions.BabyHealSound
                .IsDue(_frameContext.EnemyPassCount)) {
            _audio.QueueEnemySound(RoomSound.IncrementalEnergy, SoundRequestPriority.Low);
        }

        // Only a newly started segment restarts playback from the table entry for that segment,
        // and otherwise playback keeps running.
        if (step.StartedAnimation is { } segment) {
            baby.Playback = EnemyAnimationPlayback.Start(place,
                MotherBrainBabyAnimations.StartingAt[segment]);
        }

        // Shading is applied again after the step, so a hurt flash the step switched on or off
        // shows in the same frame.
        ShowBabyMetroidShading(place, baby, motherBrain.Colours);
        ShowOrDeleteBabyMetroid(place, step);
        ApplyBabyMetroidFrameEffects(motherBrain.Colours, step);
    }

    /// <summary>
    /// Visibility is applied first, and deletion then adds the Deleted flag on top of whatever
    /// visibility was set.
    /// </summary>
    private static void ShowOrDeleteBabyMetroid(RoomEnemyPlace place, BabyMetroidCutsceneStepResult step)
    {
        ShowOrDeleteBabyMetroidForBabyMetroidVisibilityRequest[step.Visibility](place);

        if (step.BabyDeleted) {
            place.Presence = place.Presence.With(EnemyPresence.Deleted);
        }
    }

    private static void ShowBabyMetroidShading(RoomEnemyPlace place, BabyMetroidCutsceneState baby,
        MotherBrainColours colours)
    {
        // While the hurt flash is shown, it overrides the baby shading taken from Mother Brain's
        // colours.
        place.Shading = baby.HurtFlashShown ? EnemyShades.HurtFlashLook : colours.BabyShading;
    }

    /// <summary>
    /// Every flag is checked on its own, so several effects can fire in one frame, in the order
    /// written here.
    /// </summary>
    internal void ApplyBabyMetroidFrameEffects(MotherBrainColours colours, BabyMetroidCutsceneStepResult step)
    {
        Ensure.NotNull(colours, nameof(colours));

        if (step.FatalBlowStarted) {
            _audio.QueueEnemySound(RoomSound.BabyMetroidDeath, SoundRequestPriority.Normal);
            colours.ShowLightsOut();
            _motherBrainEncounter.RequestMusic(MusicRequest.Stop, MusicQueueDelay.Shortest);
        }

        if (step.SamusThemeStarted) {
            // The data set request is queued before the track selection, with the same delay for
            // both.
            _motherBrainEncounter.RequestMusic(MusicRequest.LoadDataSet(MusicDataSet.SamusThemeUpperCrateria), MusicQueueDelay.Shortest);
            _motherBrainEncounter.RequestMusic(MusicRequest.SelectTrack(MusicTrack.SamusTheme), MusicQueueDelay.Shortest);
        }

        if (step.LatchSoundQueued) {
            _motherBrainEncounter.RequestRainbowBeamSound(MotherBrainSoundDefinitions.StartRainbowDrain);
        }

        if (step.AmbientCrySoundQueued) {
            _motherBrainEncounter.RequestBodySound(BabyMetroidSoundDefinitions.RemorseCry);
        }

        // One dust or explosion spawns for each release request, and an empty list spawns nothing.
        foreach (BabyMetroidReleaseDustRequest releaseDust in step.ReleaseDustClouds) {
            _projectiles.SpawnDustOrExplosion(releaseDust.Position, releaseDust.Animation);
        }

        if (step.DeathExplosion is { } explosion) {
            _projectiles.SpawnDustOrExplosion(explosion.Position, explosion.Animation);
            _motherBrainEncounter.RequestCueSound(explosion.Sound);
        }

        if (step.BabyFadeImage is { } babyFade) {
            ShowBabyMetroidFade(colours, babyFade);
        }

        // When a baby fade and a recovery fade come in the same frame, both are shown and the
        // recovery fade is applied last.
        if (step.RecoveryLightsImage is { } recoveryFade) {
            colours.ShowFade(recoveryFade);
        }
    }

    internal static void ShowBabyMetroidFade(MotherBrainColours colours, MotherBrainFadeImage image)
    {
        Ensure.NotNull(colours, nameof(colours)).ShowFade(image);
    }

    internal void RunBabyMetroidCutsceneMainAi(RoomEnemyPlace place,
        BabyMetroidCutsceneState babyMetroidCutsceneState, IEnemyAiFrame frame)
    {
        RunMotherBrainBabyMetroidMain(place, babyMetroidCutsceneState, frame.Samus, frame.Camera);
    }

    internal static void AdvanceBabyMetroidCutsceneAnimation(RoomEnemyPlace place, BabyMetroidCutsceneState baby)
    {
        // Playback only advances on frames where the animation clock expires.
        if (!place.AnimationClock.Expire()) {
            return;
        }

        // A property cannot be passed by ref, so playback goes through a local and is stored back
        // afterwards.
        AnimationPlayback<MotherBrainBabySegment> playback = baby.Playback;
        EnemyAnimationPlayback.PlaySilently(place, MotherBrainBabyAnimations.Segments, ref playback,
            BabyMetroidVisualDefinitions.ShownFrames.Of);
        baby.Playback = playback;
    }
}
