/*
 * Drives one Metaree through its actions: Idling, PreparingAttack, AttackReady, LaunchedAttack,
 * Burrowing, then deletion. Each main-AI frame looks up the current MetareeEnemyState.Action in a
 * lazily built table. The typed animation advance runs separately, and its cue is the only thing
 * that moves PreparingAttack on to AttackReady. The dive uses a vertical speed fixed when the
 * attack triggers, steers toward Samus, and ends in a timed burrow. Shot and bomb kills spawn
 * debris through the entity.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Enemies.Skree;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Metaree;

/// <summary>Owns Metaree activation, attachment-directed pursuit, and destruction.</summary>
[StateGraph]
internal sealed partial class MetareeBehavior : IEnemySpecies, IEnemySpawnFactory<EnemySpawnSettings>
{
    /// <summary>
    /// Every Metaree this species creates shares this engine; particle bursts from burrowing and
    /// from debris go through it.
    /// </summary>
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyAudioQueue _audio;

    /// <summary>
    /// Each spawn gets its own MetareeEntity bound to this species, and it starts out running.
    /// </summary>
    public EnemyOccupant Create(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new MetareeEntity(this, occupant, place, common));
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Metaree];

    internal MetareeBehavior(EnemyProjectileEngine projectiles, EnemyAudioQueue audio)
    {
        _audio = audio;
        _projectiles = projectiles;
    }

    internal static MetareeEnemyState InitializeMetaree() => new(MetareeAction.Idling)
    {
        Playback = new AnimationPlayback<SkreeMetareeSegment>(
            SkreeMetareeAnimations.StartingWith(SkreeMetareeSegment.MetareeIdling),
            AnimationPlace.StartOfAnimation),
    };

    /// <summary>
    /// Built on first use and then reused by every Metaree. PreparingAttack maps to a no-op because
    /// the animation cue advances it, not the AI.
    /// </summary>
    private IdentityTable<MetareeAction, Action<RoomEnemyOccupant, RoomEnemyPlace, MetareeEnemyState, SamusState, RoomLevelData>>? runMetareeMainForMetareeAction;
    private IdentityTable<MetareeAction, Action<RoomEnemyOccupant, RoomEnemyPlace, MetareeEnemyState, SamusState, RoomLevelData>> RunMetareeMainForMetareeAction =>
        runMetareeMainForMetareeAction ??= new IdentityTable<MetareeAction, Action<RoomEnemyOccupant, RoomEnemyPlace, MetareeEnemyState, SamusState, RoomLevelData>>(
            new Dictionary<MetareeAction, Action<RoomEnemyOccupant, RoomEnemyPlace, MetareeEnemyState, SamusState, RoomLevelData>>
            {
                [MetareeAction.Idling] = (_, place, state, samus, level) => RunMetareeIdle(place, state, samus),
                [MetareeAction.PreparingAttack] = (_, place, state, samus, level) => { },
                [MetareeAction.AttackReady] = (_, place, state, samus, level) => LaunchMetareeAttack(place, state),
                [MetareeAction.LaunchedAttack] = (_, place, state, samus, level) => RunMetareeDive(place, state, samus, level),
                [MetareeAction.Burrowing] = (occupant, place, state, samus, level) => RunMetareeBurrow(occupant, place, state),
            });

    private void RunMetareeMain(RoomEnemyOccupant occupant, RoomEnemyPlace place, MetareeEnemyState state, SamusState samus, RoomLevelData level)
    {
        RunMetareeMainForMetareeAction[state.Action](occupant, place, state, samus, level);
    }

    internal static void RunMetareeIdle(RoomEnemyPlace place, MetareeEnemyState state, SamusState samus)
    {
        // Triggers only when Samus is less than 72 whole pixels away horizontally, on either side.
        // At X 100 with Samus at 160, the gap is 60 and the attack starts; with Samus at 172, the
        // gap is 72 and it stays idle.
        if (Math.Abs(place.Position.X.Whole - samus.Position.X.Whole) >= 72) { return; }
        // The speed is fixed here from both heights. Every dive frame reuses it unchanged, both
        // for movement and for the landing check.
        state.YVelocity = MetareeDiveSpeed.Of(place.Position.Y.Whole, samus.Position.Y.Whole);
        StartMetareeAnimation(place, state, SkreeMetareeSegment.MetareePreparingAttack);
        state.Action = MetareeAction.PreparingAttack;
    }

    /// <summary>
    /// Runs on the first AI frame after the cue sets AttackReady. It then hands control to the
    /// dive.
    /// </summary>
    internal void LaunchMetareeAttack(RoomEnemyPlace place, MetareeEnemyState state)
    {
        StartMetareeAnimation(place, state, SkreeMetareeSegment.MetareeDiving);
        state.Action = MetareeAction.LaunchedAttack;
        _audio.QueueEnemySound(EnemySoundEffectDefinitions.DiveSound, SoundRequestPriority.Normal);
    }

    private void RunMetareeDive(RoomEnemyPlace place, MetareeEnemyState state, SamusState samus, RoomLevelData level)
    {
        // Checks the block that this frame's step would reach. On contact the Metaree starts
        // burrowing, and this frame's movement is skipped.
        if (EnemyTerrain.EnemyMeetsAttachmentBlockBelow(level, place, SignedSixteenSixteen.FromWholePixels(state.YVelocity)))
        {
            place.AnimationClock.Restart();
            // The burrow lasts 21 updates; RunMetareeBurrow spawns the burst when 8 remain and
            // deletes the Metaree at the end.
            state.BurrowTimer = UpdateCountdown.For(21);
            state.Action = MetareeAction.Burrowing;
            _audio.QueueEnemySound(EnemySoundEffectDefinitions.BurrowSound, SoundRequestPriority.Normal);
            return;
        }

        place.Position = place.Position.WithWholeY(place.Position.Y.Whole + state.YVelocity);
        bool chaseRight = place.Position.X.Whole < samus.Position.X.Whole;
        // Moves two pixels per frame toward Samus. When the X positions are equal, chaseRight is
        // false, so it moves left.
        place.Position = place.Position.WithWholeX(place.Position.X.Whole + TowardDirection.Toward(2, chaseRight ? HorizontalDirection.Right : HorizontalDirection.Left));
    }

    private void RunMetareeBurrow(RoomEnemyOccupant occupant, RoomEnemyPlace place, MetareeEnemyState state)
    {
        // Once the countdown ends, the Metaree is marked deleted and does not sink on that frame.
        if (state.BurrowTimer.StepEnds()) { place.Presence = place.Presence.With(EnemyPresence.Deleted); return; }
        // The debris burst fires once, partway through the burrow.
        if (state.BurrowTimer.UpdatesLeft == 8)
        {
            SkreeMetareeParticles.SpawnBurst(_projectiles, occupant, place, SkreeMetareeParticleSegment.Metaree);
        }
        // Sinks one pixel per frame until deletion.
        place.Position = place.Position.WithWholeY(place.Position.Y.Whole + 1);
    }

    internal static void StartMetareeAnimation(RoomEnemyPlace place, MetareeEnemyState state, SkreeMetareeSegment animation)
    {
        state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(
            place,
            state.Playback,
            SkreeMetareeAnimations.StartingWith(animation));
    }

    /// <summary>
    /// The entity calls this each frame; it takes Samus and the level from the frame and dispatches
    /// on the current action.
    /// </summary>
    internal void RunMetareeMainAi(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        MetareeEnemyState metareeEnemyState,
        IEnemyAiFrame frame)
    {
        RunMetareeMain(occupant, place, metareeEnemyState, frame.Samus, frame.Level);
    }

    internal static void AdvanceMetareeTypedAnimation(
        RoomEnemyPlace place,
        MetareeEnemyState metareeEnemyState) =>
        EnemyAnimationPlayback.Advance(
            place,
            metareeEnemyState,
            SkreeMetareeAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback,
            (state, cue) =>
            {
                // This callback is how PreparingAttack becomes AttackReady. The attack then
                // launches on the next main-AI frame.
                SkreeMetareeCues.Apply(
                    place,
                    cue,
                    () => ReadyMetareeAttack(state));
                return null;
            });

    private static void ReadyMetareeAttack(MetareeEnemyState state)
    {
        state.Action = MetareeAction.AttackReady;
    }

    internal static EnemyShotReaction MetareeShotReaction(MetareeEntity metaree) =>
        // The lethal-hit flow spawns Metaree debris after staging.
        new() { Lethal = new EnemyShotLethal.AfterStage(Ensure.NotNull(metaree, nameof(metaree)).SpawnDebris) };

    /// <summary>
    /// Debris is spawned through the AfterCommon hook rather than as a lethal stage.
    /// </summary>
    internal static EnemyBombReaction MetareeBombReaction(MetareeEntity metaree) =>
        new() { AfterCommon = Ensure.NotNull(metaree, nameof(metaree)).SpawnDebris };

    internal void SpawnMetareeDebris(RoomEnemyOccupant metaree, RoomEnemyPlace enemy)
    {
        SkreeMetareeParticles.SpawnBurst(_projectiles, metaree, enemy, SkreeMetareeParticleSegment.Metaree);
        enemy.Shading = PictureShading.Standard;
    }
}
