/*
 * Runs both Torizo boss variants. OfferCreations registers a factory for each definition id, and
 * each factory wraps a variant entity that holds a reference back to this shared behavior.
 * RunBombTorizoMainAi and RunGoldenTorizoMainAi pick a per-phase action from state.Phase.
 * AdvanceTorizoTypedAnimation steps the body animation only when the place's animation clock
 * expires, and sends each cue that playback reaches through ApplyTorizoCue. Cues are matched by
 * case into lookup tables for branches, interrupts, choices and plain signals, or are handled
 * inline. Each handler changes TorizoEnemyState or the place, spawns attacks, or queues audio,
 * then returns null to let playback carry on or a continuation to redirect it.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

internal sealed partial class TorizoBehavior :
    IEnemySpecies,
    IEnemyEntityFactory
{
    /// <summary>
    /// Services copied from TorizoBehaviorDependencies in the constructor. Both factories pass this
    /// same instance to their entities, so every Torizo it creates uses these services. Per-fight
    /// data lives in TorizoEnemyState, not here.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyAudioQueue _audio;
    private readonly EnemyPresentation _presentation;
    private readonly EnemyFrameContext _frameContext;
    private readonly EnemyDeathsAndDrops _deathsAndDrops;
    private readonly EnemyPassEvents _passEvents;

    /// <summary>
    /// Backing field for the phase table. It stays null until RunTorizoMainForTorizoPhase is first
    /// read, and is then built once and reused.
    /// </summary>
    private IdentityTable<TorizoPhase, Action<
            RoomEnemyOccupant, RoomEnemyPlace, TorizoEnemyState,
            SamusState,
            RoomLevelData>> _runTorizoMainForTorizoPhase;

    /// <summary>
    /// Backing field for the plain-signal cue table. Its handlers capture instance members such as
    /// Attacks, Body and _presentation, so the field is per instance.
    /// </summary>
    private IdentityTable<TorizoCueKind, Func<
            RoomEnemyOccupant, RoomEnemyPlace, TorizoEnemyState,
            TorizoCueInputs, AnimationContinuation<TorizoBodySegment>?>>
        _applyTorizoCueForTorizoCueKind;

    /// <summary>
    /// Static, because the choice handlers only read the cue, the state and the inputs, and never
    /// touch instance members.
    /// </summary>
    private static IdentityTable<TorizoChoiceKind, Func<
            TorizoCue.Choice, TorizoEnemyState,
            TorizoCueInputs,
            AnimationContinuation<TorizoBodySegment>?>>
        _applyTorizoCueForTorizoChoiceKind;

    /// <summary>
    /// Per-instance backing field, because the interrupt handlers use Choices and _room.Random.
    /// </summary>
    private IdentityTable<TorizoInterruptKind, Func<
            RoomEnemyPlace,
            TorizoCue.Interrupt,
            TorizoEnemyState,
            TorizoCueInputs,
            AnimationPlayback<TorizoBodySegment>,
            AnimationContinuation<TorizoBodySegment>?>>
        _applyTorizoCueForTorizoInterruptKind;

    /// <summary>
    /// Per-instance backing field, because the leap branch calls the instance Choices.
    /// </summary>
    private IdentityTable<TorizoBranchKind, Func<
            RoomEnemyPlace,
            TorizoCue.Branch,
            TorizoEnemyState,
            TorizoCueInputs,
            AnimationContinuation<TorizoBodySegment>?>>
        _applyTorizoCueForTorizoBranchKind;

    /// <summary>
    /// Registers the two Torizo definition ids with their creators. Ensure.NotNull returns the
    /// registrar it checked, so the first Loads call chains onto it directly.
    /// </summary>
    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        Ensure.NotNull(registrar, nameof(registrar))
            .Loads<EnemySpawnSettings>(
                [EnemyDefinitionId.BombTorizo],
                CreateBombTorizo);
        // The second registration reuses the registrar that was already null-checked above.
        registrar.Loads<EnemySpawnSettings>(
            [EnemyDefinitionId.GoldenTorizo],
            CreateGoldenTorizo);
    }

    /// <summary>
    /// Ignores settings. The entity receives this behavior together with its place and
    /// surroundings, so all of its AI and animation calls come back to the shared methods below.
    /// The occupant starts in the running state.
    /// </summary>
    private EnemyOccupant CreateBombTorizo(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        EnemyPopulationSurroundings surroundings)
    {
        return EnemyOccupant.Running(
            new BombTorizoEntity(this, occupant, place, common, surroundings));
    }

    /// <summary>
    /// Has the same shape as CreateBombTorizo; only the entity type differs. Data that varies by
    /// variant is read later through state.Variant, for the drop arena, the artwork and the missile
    /// threshold.
    /// </summary>
    private EnemyOccupant CreateGoldenTorizo(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        EnemyPopulationSurroundings surroundings)
    {
        return EnemyOccupant.Running(
            new GoldenTorizoEntity(this, occupant, place, common, surroundings));
    }
    /// <summary>
    /// The helper objects are built once in the constructor and shared by both variants. The cue
    /// and phase handlers below delegate most movement, attack and decision work to them.
    /// </summary>
    internal TorizoBody Body { get; }
    internal TorizoMovement Movement { get; }
    internal TorizoAttacks Attacks { get; }
    internal TorizoChoices Choices { get; }
    internal TorizoCombat Combat { get; }

    /// <summary>
    /// Advances the colour state by one glow step and then copies its shading onto the place.
    /// Copying before the step would leave the place showing the previous frame's colours.
    /// </summary>
    internal static void ShowBellyGlow(
        RoomEnemyPlace torizo,
        TorizoEnemyState state,
        ColourEffectFrame step)
    {
        state.Colours.ShowBellyGlow(step);
        torizo.Shading = state.Colours.Shading;
    }

    /// <summary>
    /// The order of construction matters. Attacks must exist before Body, because Body takes it.
    /// Body must exist before Movement and Combat, because both take it. Choices depends only on
    /// the room and the terrain.
    /// </summary>
    internal TorizoBehavior(TorizoBehaviorDependencies dependencies)
    {
        _room = dependencies.Room;
        _projectiles = dependencies.Projectiles;
        _audio = dependencies.Audio;
        _presentation = dependencies.Presentation;
        _frameContext = dependencies.FrameContext;
        _deathsAndDrops = dependencies.DeathsAndDrops;
        _passEvents = dependencies.PassEvents;
        Attacks = new TorizoAttacks(
            _room,
            _projectiles,
            _audio,
            _deathsAndDrops);
        Body = new TorizoBody(_room, Attacks);
        Movement = new TorizoMovement(
            _room,
            dependencies.Terrain,
            dependencies.Earthquake,
            Body);
        Choices = new TorizoChoices(_room, dependencies.Terrain);
        Combat = new TorizoCombat(dependencies.Collision, Body);
    }

    /// <summary>
    /// Only sets the fade target. The visible colour moves toward it when AdvanceColourFade cues
    /// step the colours and copy the shading to the place.
    /// </summary>
    private static void SetTorizoFadeTarget(
        TorizoEnemyState state,
        TorizoLookKind look)
    {
        state.Colours.FadeToward(new TorizoLook(look));
    }

    /// <summary>
    /// Maps each TorizoPhase to the action run on a main-AI call. Idle does nothing. Falling and
    /// GoldenActive first try to spawn drool and then move the body. WaitForHandTrigger and
    /// GoldenWaitForSamus each decide when to start an awakening animation. Active hands over
    /// entirely to Movement.
    /// </summary>
    private IdentityTable<TorizoPhase, Action<
            RoomEnemyOccupant, RoomEnemyPlace, TorizoEnemyState,
            SamusState,
            RoomLevelData>> RunTorizoMainForTorizoPhase =>
        _runTorizoMainForTorizoPhase ??= new IdentityTable<TorizoPhase, Action<
            RoomEnemyOccupant, RoomEnemyPlace, TorizoEnemyState,
            SamusState,
            RoomLevelData>>(new Dictionary<TorizoPhase, Action<
            RoomEnemyOccupant, RoomEnemyPlace, TorizoEnemyState,
            SamusState,
            RoomLevelData>>()
            {
            [TorizoPhase.Idle] = static (
                _, torizo, state,
                samus,
                level) =>
            {
            },
            [TorizoPhase.Falling] = (occupant, torizo, state, samus,
                level) =>
            {
                // The drool check runs before gravity, so it sees the position from before this
                // frame's fall.
                Body.MaybeSpawnLowHealthDrool(
                    occupant,
                    torizo,
                    state);
                Movement.ApplyTorizoGravity(
                    torizo,
                    state,
                    level);
            },
            [TorizoPhase.WaitForHandTrigger] = (
                _, torizo, state,
                samus,
                level) =>
            {
                // The Torizo is solid to Samus every frame while it waits. Set before the early
                // return, this keeps it solid for as long as the hand remains.
                torizo.Contact = torizo.Contact.With(
                    EnemyContact.SolidToSamus);
                if (_room.Services.RoomObjects.BombTorizoHandRemains)
                {
                    return;
                }

                // When the hand is gone, the awakening music is requested, the Torizo stops being
                // solid and the awakening animation starts. Nothing in this handler changes Phase;
                // the SetPhase cue handler in ApplyTorizoCueCases is what writes it.
                RequestTorizoMusic(MusicRequest.SelectTrack(
                    MusicTrack.TorizoAwakening));
                torizo.Contact = torizo.Contact.Without(
                    EnemyContact.SolidToSamus);
                TorizoBody.StartTorizoBodyAnimation(
                    torizo,
                    state,
                    TorizoAnimations.Start(
                        TorizoAnimation.BombTorizoAwakening));
            },
            [TorizoPhase.Active] = (
                occupant, torizo, state,
                samus,
                level) =>
            {
                Movement.RunBombTorizoActiveState(
                    occupant,
                    torizo,
                    state,
                    level);
            },
            [TorizoPhase.GoldenWaitForSamus] = static (
                _, torizo, state,
                samus,
                level) =>
            {
                // Uses only the whole-pixel parts, and both must be strictly greater than the
                // corner. Example: with a corner of (100, 200), Samus at (101, 201) starts the
                // awakening, while Samus at (100, 250) or (150, 200) does not.
                if (samus.Position.Y.Whole >
                        TorizoDecisionDefinitions
                            .GoldenWakeCorner.Y
                    && samus.Position.X.Whole >
                        TorizoDecisionDefinitions
                            .GoldenWakeCorner.X)
                {
                    TorizoBody.StartTorizoBodyAnimation(
                        torizo,
                        state,
                        TorizoAnimations.Start(
                            TorizoAnimation
                                .GoldenTorizoAwakening));
                }
            },
            [TorizoPhase.GoldenActive] = (occupant, torizo, state, samus,
                level) =>
            {
                // Same order as Falling: drool first, then MoveBody rather than gravity alone.
                Body.MaybeSpawnLowHealthDrool(
                    occupant,
                    torizo,
                    state);
                Movement.MoveBody(
                    torizo,
                    state,
                    level);
            },
        });

    /// <summary>
    /// Looks up the handler for the current phase on every call. A phase change made by a cue
    /// during an animation advance takes effect on the next main-AI call.
    /// </summary>
    private void RunTorizoMain(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace torizo,
        TorizoEnemyState state,
        SamusState samus,
        RoomLevelData level)
    {
        RunTorizoMainForTorizoPhase
            [state.Phase](occupant, torizo, state, samus, level);
    }

    /// <summary>
    /// Before the phase handler runs, counts consecutive space-jump frames, so that this frame's
    /// handler sees the updated count. Any frame outside a space-jump pose resets the count to
    /// zero. Example: three space-jump frames in a row give three counted frames, and the next
    /// ordinary frame sets SamusSpaceJumpFrames back to 0.
    /// </summary>
    private void RunGoldenTorizoMain(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace torizo,
        TorizoEnemyState state,
        SamusState samus,
        RoomLevelData level)
    {
        if (SamusPoseMetadata.IsSpaceJumpPose(samus.Pose))
        {
            state.CountSamusSpaceJumpFrame();
        }
        else
        {
            state.SamusSpaceJumpFrames = 0;
        }

        RunTorizoMain(occupant, torizo, state, samus, level);
    }

    /// <summary>
    /// Marks the area Torizo as defeated, scatters drops, then switches to the elevator track. The
    /// drop position and spread come from the variant's DropArena, so each variant drops within its
    /// own arena.
    /// </summary>
    private void FinishTorizoDeath(
        TorizoEnemyState state,
        SamusState samus)
    {
        _room.Services.Bosses.SetDefeated(
            DefeatedBosses.AreaTorizo);
        TorizoDropArena arena = state.Variant.DropArena;
        // The arguments are the drop chances, 16, the arena corner X and horizontal scatter, the
        // arena corner Y and vertical scatter, and Samus.
        _deathsAndDrops.SpawnEnemyDropScatter(
            TorizoDeathDefinitions.DeathDropChances,
            16,
            arena.Corner.X,
            arena.HorizontalScatter,
            arena.Corner.Y,
            arena.VerticalScatter,
            samus);
        RequestTorizoMusic(MusicRequest.SelectTrack(
            MusicTrack.Elevator));
    }

    /// <summary>
    /// A single writer for Posture, used by the turning-around signal and by the stepped cue case.
    /// </summary>
    private static void SetPosture(
        TorizoEnemyState torizoEnemyState,
        TorizoPosture posture)
    {
        torizoEnemyState.Posture = posture;
    }

    /// <summary>
    /// Every Torizo sound effect is queued at normal priority through this one helper.
    /// </summary>
    private void PlayTorizoSound(
        SoundEffectId sound)
    {
        _audio.QueueEnemySound(
            sound,
            SoundRequestPriority.Normal);
    }

    /// <summary>
    /// The Bomb Torizo entry only unpacks Samus and the level from the frame. Unlike the Golden
    /// entry, it does not track space-jump frames.
    /// </summary>
    internal void RunBombTorizoMainAi(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        TorizoEnemyState torizoEnemyState,
        IEnemyAiFrame frame)
    {
        RunTorizoMain(
            occupant,
            place,
            torizoEnemyState,
            frame.Samus,
            frame.Level);
    }

    /// <summary>
    /// The Golden Torizo entry goes through RunGoldenTorizoMain, so the space-jump counter is
    /// updated before the phase handler runs.
    /// </summary>
    internal void RunGoldenTorizoMainAi(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        TorizoEnemyState torizoEnemyState,
        IEnemyAiFrame frame)
    {
        RunGoldenTorizoMain(
            occupant,
            place,
            torizoEnemyState,
            frame.Samus,
            frame.Level);
    }
    /// <summary>
    /// Builds the cue inputs once per call. The frame counter is read from the shared frame context
    /// at this moment, and every cue handled during this advance sees that same value.
    /// </summary>
    internal void AdvanceTorizoTypedAnimation(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        TorizoEnemyState torizoEnemyState,
        ILitTorizo torizo,
        EnemyAnimationCueContext context)
    {
        AdvanceTorizoAnimation(
            occupant,
            place,
            torizoEnemyState,
            new TorizoCueInputs
            {
                Torizo = torizo,
                Samus = context.Samus,
                Level = context.Level,
                ControllerInput = context.ControllerInput,
                FrameCounter = _frameContext.FrameCounter,
            });
    }
    /// <summary>
    /// Does nothing until the animation clock expires. When it does, the playback is copied out of
    /// state, advanced by EnemyAnimationPlayback.Play with a callback for each cue reached, and
    /// written back. Cue handlers receive the current playback as the continuation, and can return
    /// a new continuation that Play follows instead.
    /// </summary>
    internal void AdvanceTorizoAnimation(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace torizo,
        TorizoEnemyState state,
        TorizoCueInputs inputs)
    {
        if (!torizo.AnimationClock.Expire())
        {
            return;
        }

        // Play takes the playback by ref and may replace it. The local copy is therefore stored
        // back into state.BodyPlayback after Play returns; without that write, the advance would
        // be lost.
        AnimationPlayback<TorizoBodySegment> playback =
            state.BodyPlayback;
        EnemyAnimationPlayback.Play(
            torizo,
            TorizoAnimations.Segments,
            ref playback,
            (cue, continuation) => ApplyTorizoCue(
                occupant,
                torizo,
                state,
                inputs,
                cue,
                continuation));
        state.BodyPlayback = playback;
    }

    /// <summary>
    /// Picks the requested look from the artwork set of this Torizo's variant.
    /// </summary>
    private void ShowTorizoArtwork(
        TorizoEnemyState state,
        TorizoArtworkLook look)
    {
        _presentation.ShowLook(
            TorizoArtworkLooks.Of(
                look,
                state.Variant.Artwork));
    }

    /// <summary>
    /// Always uses the Bomb Torizo artwork set, whichever variant calls it.
    /// </summary>
    internal void ShowChozoDebris()
    {
        _presentation.ShowLook(
            TorizoArtworkLooks.Of(
                TorizoArtworkLook.ChozoCrumbled,
                EncounterArtwork.BombTorizo));
    }

    /// <summary>
    /// Handlers for plain signal cues, keyed by kind. Most only set a flag or spawn something and
    /// return null. ResumeWalk, ResumeInterrupted, LeapingPoseShown, DroppingPoseShown and
    /// ChestHeldOpen can instead return a continuation that redirects playback.
    /// </summary>
    private IdentityTable<TorizoCueKind, Func<
            RoomEnemyOccupant, RoomEnemyPlace, TorizoEnemyState,
            TorizoCueInputs, AnimationContinuation<TorizoBodySegment>?>>
        ApplyTorizoCueForTorizoCueKind =>
        _applyTorizoCueForTorizoCueKind ??= new IdentityTable<TorizoCueKind, Func<
                RoomEnemyOccupant,
                RoomEnemyPlace, TorizoEnemyState,
                TorizoCueInputs, AnimationContinuation<TorizoBodySegment>?>>(
            new Dictionary<TorizoCueKind, Func<
                RoomEnemyOccupant,
                RoomEnemyPlace, TorizoEnemyState,
                TorizoCueInputs, AnimationContinuation<TorizoBodySegment>?>>()
            {
            [TorizoCueKind.StartWalking] = static (
                _, torizo, state,
                inputs) =>
            {
                // The four motion cues only record the motion kind in state; they do not move the
                // place.
                state.Motion = TorizoBodyMotion.Walking;
                return null;
            },
            [TorizoCueKind.StartStanding] = static (
                _, torizo, state,
                inputs) =>
            {
                state.Motion = TorizoBodyMotion.Standing;
                return null;
            },
            [TorizoCueKind.StartLeaping] = static (
                _, torizo, state,
                inputs) =>
            {
                state.Motion = TorizoBodyMotion.Leaping;
                return null;
            },
            [TorizoCueKind.StopMoving] = static (
                _, torizo, state,
                inputs) =>
            {
                state.Motion = TorizoBodyMotion.HoldingStill;
                return null;
            },
            [TorizoCueKind.BlowUpGut] = (
                occupant, torizo, state,
                inputs) =>
            {
                // Raises breakage only from None. A Torizo already marked GutAndFaceBlownUp keeps
                // that mark. The six drool spawns below happen whatever the breakage was.
                if (state.Breakage == TorizoBreakage.None)
                {
                    state.Breakage =
                        TorizoBreakage.GutBlownUp;
                }

                for (int spawned = 0; spawned < 6; spawned++)
                {
                    Attacks.SpawnBombTorizoLowHealthDrool(
                        occupant,
                        torizo,
                        state);
                }
                return null;
            },
            [TorizoCueKind.MarkFaceBlownUp] = static (
                _, torizo, state,
                inputs) =>
            {
                // Sets the full breakage level unconditionally, including when the gut cue has not
                // fired yet.
                state.Breakage =
                    TorizoBreakage.GutAndFaceBlownUp;

                return null;
            },
            [TorizoCueKind.MakeVisible] = static (
                _, torizo, state,
                inputs) =>
            {
                // Visibility is a flag on the place's presence. MakeInvisible sets it and this cue
                // clears it.
                torizo.Presence =
                    torizo.Presence.Without(
                        EnemyPresence.Hidden);

                return null;
            },
            [TorizoCueKind.MakeInvisible] = static (
                _, torizo, state,
                inputs) =>
            {
                torizo.Presence =
                    torizo.Presence.With(
                        EnemyPresence.Hidden);

                return null;
            },
            [TorizoCueKind.FadeToBlack] = static (
                _, torizo, state,
                inputs) =>
            {
                SetTorizoFadeTarget(
                    state,
                    TorizoLookKind.Black);

                return null;
            },
            [TorizoCueKind.FinishDeath] = (
                _, torizo, state,
                inputs) =>
            {
                FinishTorizoDeath(
                    state,
                    inputs.Samus);

                return null;
            },
            [TorizoCueKind.AdvanceColourFade] = (
                _, torizo, state,
                inputs) =>
            {
                // Moves the colours toward the current fade target by the presentation's
                // FadeStepCount, then copies the result to the place so it shows at once.
                state.Colours.Step(
                    _presentation.FadeStepCount);
                torizo.Shading =
                    state.Colours.Shading;

                return null;
            },
            [TorizoCueKind.FadeToNormalColors] = static (
                _, torizo, state,
                inputs) =>
            {
                SetTorizoFadeTarget(
                    state,
                    TorizoLookKind.Normal);

                return null;
            },
            [TorizoCueKind.StartBombTorizoFight] = (
                _, torizo, state,
                inputs) =>
            {
                // Requests the battle music, then publishes a belly-glow request for this Torizo
                // so the glow can be driven through the pass events.
                RequestTorizoMusic(
                    MusicRequest.SelectTrack(
                        MusicTrack.RidleyAndDraygonBattle));
                _passEvents.Publish(
                    new TorizoBellyGlowRequest(
                        TorizoBellyGlow.BombTorizo,
                        inputs.Torizo));

                return null;
            },
            [TorizoCueKind.LockAnimation] = static (
                _, torizo, state,
                inputs) =>
            {
                // The lock and unlock cues only flip AnimationLocked; neither changes playback
                // here.
                state.AnimationLocked = true;

                return null;
            },
            [TorizoCueKind.UnlockAnimation] = static (
                _, torizo, state,
                inputs) =>
            {
                state.AnimationLocked = false;

                return null;
            },
            [TorizoCueKind.ResumeWalk] = static (
                _, torizo, state,
                inputs) =>
            {
                // Returns to the walk position saved by the low-health eggs or stagger interrupt.
                // Reached before either interrupt has run, it uses whatever InterruptedWalk
                // already holds.
                return TorizoAnimations.ContinueAt(
                    state.InterruptedWalk);
            },
            [TorizoCueKind.ResumeInterrupted] = static (
                _, torizo, state,
                inputs) =>
            {
                // Returns to InterruptedPlayback, a separate saved position from InterruptedWalk.
                return TorizoAnimations.ContinueAt(
                    state.InterruptedPlayback);
            },
            [TorizoCueKind.SpawnDeathExplosion] = (
                _, torizo, state,
                inputs) =>
            {
                // Each death explosion also restarts the hurt flash with 1, much shorter than the
                // 40 used by the low-health explosions.
                Attacks.SpawnDeathExplosion(torizo);
                torizo.HurtFlash.Restart(1);

                return null;
            },
            [TorizoCueKind.SpawnLandingDust] = (
                _, torizo, state,
                inputs) =>
            {
                // Dust spawns on both sides, right first and then left.
                Attacks.SpawnLandingDust(
                    torizo,
                    HorizontalDirection.Right);
                Attacks.SpawnLandingDust(
                    torizo,
                    HorizontalDirection.Left);

                return null;
            },
            [TorizoCueKind.SpawnLowHealthDrool] = (
                occupant, torizo, state,
                inputs) =>
            {
                // The threshold is strict. Example: at 349 health the initial drool spawns, and at
                // 350 it does not.
                if (torizo.Health < 350)
                {
                    Body.SpawnInitialDrool(
                        occupant,
                        torizo,
                        state);
                }

                return null;
            },
            [TorizoCueKind.SetTurningAround] = static (
                _, torizo, state,
                inputs) =>
            {
                // Reads the current posture and stores its turning-around counterpart.
                SetPosture(
                    state,
                    TorizoFacing.Posture(state)
                        .TurningAround);

                return null;
            },
            [TorizoCueKind.LeapingPoseShown] = static (
                _, torizo, state,
                inputs) =>
            {
                // While the Y velocity is negative, returns null so the leaping animation carries
                // on. Once the velocity is zero or positive, playback switches to the landing
                // recorded by the most recent LandIn cue.
                if (!state.Velocity.Y.IsNegative)
                {
                    return TorizoAnimations.ContinueWith(
                        state.Landing);
                }

                return null;
            },
            [TorizoCueKind.SpawnBombTorizoChozoOrbs] = (
                occupant, torizo, state,
                inputs) =>
            {
                // The Bomb Torizo spawns a whole burst per cue, while the Golden Torizo cue below
                // spawns a single orb.
                for (int index = 0; index < TorizoChozoOrbDefinitions.BombTorizoOrbsPerBurst; index++)
                {
                    Attacks.SpawnBombTorizoChozoOrb(
                        occupant,
                        torizo,
                        state);
                }

                return null;
            },
            [TorizoCueKind.SpawnBombTorizoSonicBoom] = (
                occupant, torizo, state,
                inputs) =>
            {
                Attacks.SpawnBombTorizoSonicBoom(
                    occupant,
                    torizo,
                    state);

                return null;
            },
            [TorizoCueKind.SpawnGoldenTorizoSonicBoom] = (
                occupant, torizo, state,
                inputs) =>
            {
                Attacks.SpawnGoldenTorizoSonicBoom(
                    occupant,
                    torizo,
                    state);

                return null;
            },
            [TorizoCueKind.PlayShotSound] = (
                _, torizo, state,
                inputs) =>
            {
                // Sound cues convert the enemy sound id to a SoundEffectId and queue it at normal
                // priority.
                PlayTorizoSound(
                    (SoundEffectId)EnemySound.ShotTorizo);

                return null;
            },
            [TorizoCueKind.PlayFootstepSound] = (
                _, torizo, state,
                inputs) =>
            {
                PlayTorizoSound(
                    (SoundEffectId)EnemySound.ChozoFootsteps);

                return null;
            },
            [TorizoCueKind.DroppingPoseShown] = static (
                _, torizo, state,
                inputs) =>
            {
                // Needs an exact match on the whole Y. The settling animation starts only on a cue
                // where Y equals the floor; otherwise playback carries on.
                if (torizo.Position.Y.Whole != TorizoDecisionDefinitions.GoldenFloorY)
                {
                    return null;
                }

                return TorizoAnimations.ContinueWith(
                    TorizoAnimation
                        .GoldenTorizoSettling);
            },
            [TorizoCueKind.FadeToGoldenColors] = static (
                _, torizo, state,
                inputs) =>
            {
                SetTorizoFadeTarget(
                    state,
                    TorizoLookKind.Golden);

                return null;
            },
            [TorizoCueKind.StartGoldenTorizoFight] = (
                _, torizo, state,
                inputs) =>
            {
                RequestTorizoMusic(
                    MusicRequest.SelectTrack(
                        MusicTrack.RidleyAndDraygonBattle));
                // Unlike the Bomb Torizo start, this also sets the fight radius before publishing
                // the belly-glow request.
                torizo.Radius =
                    TorizoDecisionDefinitions
                        .GoldenFightRadius;
                _passEvents.Publish(
                    new TorizoBellyGlowRequest(
                        TorizoBellyGlow.GoldenTorizo,
                        inputs.Torizo));

                return null;
            },
            [TorizoCueKind.ClearCaughtSuperMissile] = static (
                _, torizo, state,
                inputs) =>
            {
                // The caught-missile flag is only cleared here.
                state.CaughtSuperMissile = false;

                return null;
            },
            [TorizoCueKind.SpawnEgg] = (
                occupant, torizo, state,
                inputs) =>
            {
                Attacks.SpawnGoldenTorizoEgg(
                    occupant,
                    torizo,
                    state);

                return null;
            },
            [TorizoCueKind.ChestHeldOpen] = static (
                _, torizo, state,
                inputs) =>
            {
                // While eggs remain, returns null and the chest stays open. Once none remain,
                // playback switches to the closing animation.
                if (!state.EggsRemain())
                {
                    return TorizoAnimations.ContinueWith(
                        TorizoAnimation.GoldenChestClosing);
                }

                return null;
            },
            [TorizoCueKind.DisableEyeBeamExplosions] = static (
                _, torizo, state,
                inputs) =>
            {
                // The two eye-beam cues only toggle the flag held in state.
                state.EyeBeamExplosionsEnabled = false;

                return null;
            },
            [TorizoCueKind.EnableEyeBeamExplosions] = static (
                _, torizo, state,
                inputs) =>
            {
                state.EyeBeamExplosionsEnabled = true;

                return null;
            },
            [TorizoCueKind.UnmarkStunned] = static (
                _, torizo, state,
                inputs) =>
            {
                // Clearing Stunned stops the stagger interrupt from firing, because that interrupt
                // requires Stunned to be true.
                state.Stunned = false;

                return null;
            },
            [TorizoCueKind.PlayEggReleasedSound] = (
                _, torizo, state,
                inputs) =>
            {
                PlayTorizoSound(
                    (SoundEffectId)EnemySound.LowThump);

                return null;
            },
            [TorizoCueKind.PlayLaserSound] = (
                _, torizo, state,
                inputs) =>
            {
                PlayTorizoSound(
                    (SoundEffectId)EnemySound.Laser);

                return null;
            },
            [TorizoCueKind.PlaySonicBoomSound] = (
                _, torizo, state,
                inputs) =>
            {
                PlayTorizoSound(
                    (SoundEffectId)EnemySound.TorizoSonicBoom);

                return null;
            },
            [TorizoCueKind.SpawnSuperMissile] = (
                occupant, torizo, state,
                inputs) =>
            {
                // The spawn cues pass the occupant, the place and the state straight to Attacks
                // and let the current animation continue.
                Attacks.SpawnGoldenTorizoSuperMissile(
                    occupant,
                    torizo,
                    state);

                return null;
            },
            [TorizoCueKind.SpawnEyeBeam] = (
                occupant, torizo, state,
                inputs) =>
            {
                Attacks.SpawnGoldenTorizoEyeBeam(
                    occupant,
                    torizo,
                    state);

                return null;
            },
            [TorizoCueKind.SpawnGoldenTorizoChozoOrbs] = (
                occupant, torizo, state,
                inputs) =>
            {
                Attacks.SpawnGoldenTorizoChozoOrb(
                    occupant,
                    torizo,
                    state);

                return null;
            },
            });

    /// <summary>
    /// Choice cues name two continuations, Target and Alternate. Each handler decides which one to
    /// follow from state and inputs.
    /// </summary>
    private static IdentityTable<TorizoChoiceKind, Func<
                TorizoCue.Choice,
                TorizoEnemyState,
                TorizoCueInputs,
                AnimationContinuation<TorizoBodySegment>?>>
            ApplyTorizoCueForTorizoChoiceKind =>
            _applyTorizoCueForTorizoChoiceKind ??= new IdentityTable<TorizoChoiceKind, Func<
                TorizoCue.Choice, TorizoEnemyState,
                TorizoCueInputs,
                AnimationContinuation<TorizoBodySegment>?>>(
            new Dictionary<TorizoChoiceKind, Func<
                TorizoCue.Choice, TorizoEnemyState,
                TorizoCueInputs,
                AnimationContinuation<TorizoBodySegment>?>>()
                {
                [TorizoChoiceKind.LandFacelessOrGolden] =
                    static (
                        choice,
                        state,
                        inputs) =>
                {
                    // A blown-up face always takes Target. Otherwise the variant builds the
                    // walk-on continuation from Alternate.
                    return state.FaceBlownUp
                        ? TorizoAnimations.ContinueWith(
                            choice.Target)
                        : state.Variant.WalkOnFromLanding(
                            choice.Alternate);
                },
                [TorizoChoiceKind.BombAttack] =
                    ChooseTorizoAttack,
                [TorizoChoiceKind.GoldenAttack] =
                    ChooseTorizoAttack,
                });

    /// <summary>
    /// Takes Target when Samus carries fewer missiles than the variant's FirstAttackMissiles, or
    /// when TorizoChoices reports the first attack phase for this frame counter and Samus's whole
    /// X. Otherwise takes Alternate. Example: with a threshold of 10, Samus holding 5 missiles
    /// always gets Target. With exactly 10 missiles, the result depends on the phase check.
    /// </summary>
    private static AnimationContinuation<TorizoBodySegment>?
        ChooseTorizoAttack(
            TorizoCue.Choice choice,
            TorizoEnemyState state,
            TorizoCueInputs inputs)
    {
        return TorizoAnimations.ContinueWith(
            inputs.Samus.Missiles <
                    state.Variant.FirstAttackMissiles
                || TorizoChoices.InFirstAttackPhase(
                    inputs.FrameCounter,
                    inputs.Samus.Position.X.Whole)
                ? choice.Target
                : choice.Alternate);
    }

    /// <summary>
    /// Interrupt cues receive the current playback as continuation. A null result lets the current
    /// animation carry on; a continuation diverts to the interrupt's animation. The Golden eggs and
    /// stagger interrupts also save the walk position for ResumeWalk.
    /// </summary>
    private IdentityTable<TorizoInterruptKind, Func<
                RoomEnemyPlace,
                TorizoCue.Interrupt,
                TorizoEnemyState,
                TorizoCueInputs,
                AnimationPlayback<TorizoBodySegment>,
                AnimationContinuation<TorizoBodySegment>?>>
            ApplyTorizoCueForTorizoInterruptKind =>
            _applyTorizoCueForTorizoInterruptKind ??= new IdentityTable<TorizoInterruptKind, Func<
                    RoomEnemyPlace,
                    TorizoCue.Interrupt,
                    TorizoEnemyState,
                    TorizoCueInputs,
                    AnimationPlayback<TorizoBodySegment>,
                    AnimationContinuation<TorizoBodySegment>?>>(
            new Dictionary<TorizoInterruptKind, Func<
                    RoomEnemyPlace,
                    TorizoCue.Interrupt,
                    TorizoEnemyState,
                    TorizoCueInputs,
                    AnimationPlayback<TorizoBodySegment>,
                    AnimationContinuation<TorizoBodySegment>?>>()
                {
                [TorizoInterruptKind
                        .BombSwipeAtSamusBehind] =
                    (
                        torizo,
                        interrupt,
                        state,
                        inputs,
                        continuation) =>
                {
                    // Uses the static TorizoChoices, passing the interrupt's animation as the
                    // target to divert to.
                    return TorizoChoices
                        .SelectBombTorizoCloseBehindBranch(
                            torizo,
                            state,
                            inputs.Samus,
                            continuation,
                            interrupt.Animation);
                },
                [TorizoInterruptKind
                        .GoldenEyeBeamAtMediumRange] =
                    (
                        torizo,
                        interrupt,
                        state,
                        inputs,
                        continuation) =>
                {
                    // Uses the instance Choices, which was built with room and terrain access.
                    return Choices
                        .SelectGoldenTorizoMediumRangeBranch(
                            torizo,
                            state,
                            inputs.Samus,
                            continuation,
                            interrupt.Animation);
                },
                [TorizoInterruptKind
                        .GoldenEggsAtLowHealth] =
                    (
                        torizo,
                        interrupt,
                        state,
                        inputs,
                        continuation) =>
                {
                    // Health at or below the threshold qualifies. Because of short-circuit
                    // evaluation, the random roll is generated only when the health check passes,
                    // so higher-health frames do not draw from _room.Random.
                    if (torizo.Health > TorizoDecisionDefinitions.GoldenEggsHealth
                        || !TorizoRandomRolls.
                            LowHealthEggs.IsTakenBy(
                                _room.Random.Generate()))
                    {
                        return null;
                    }

                    // Resets the decision counter and saves where the walk was, so a later
                    // ResumeWalk cue can return there.
                    state.DecisionCounter = 0;
                    state.InterruptedWalk = continuation;
                    return TorizoAnimations.ContinueWith(
                        interrupt.Animation);
                },
                [TorizoInterruptKind
                        .GoldenStaggerWhenStunned] =
                    (
                        torizo,
                        interrupt,
                        state,
                        inputs,
                        continuation) =>
                {
                    // Fires only when health is strictly above the stagger threshold and the
                    // Torizo is stunned. No random roll is involved, and unlike the eggs interrupt
                    // it keeps DecisionCounter.
                    if (torizo.Health <= TorizoDecisionDefinitions.GoldenStaggerHealth
                        || !state.Stunned)
                    {
                        return null;
                    }

                    state.InterruptedWalk = continuation;
                    return TorizoAnimations
                        .ContinueWith(
                            interrupt.Animation);
                },
                });

    /// <summary>
    /// Each branch handler first resolves its target animation from the branch kind and the current
    /// posture through TorizoBranches.Target, then lets a selection method decide whether to take
    /// it.
    /// </summary>
    private
        IdentityTable<TorizoBranchKind, Func<
                RoomEnemyPlace,
                TorizoCue.Branch,
                TorizoEnemyState,
                TorizoCueInputs,
                AnimationContinuation<TorizoBodySegment>?>>
            ApplyTorizoCueForTorizoBranchKind =>
            _applyTorizoCueForTorizoBranchKind ??= new IdentityTable<TorizoBranchKind, Func<
                    RoomEnemyPlace,
                    TorizoCue.Branch,
                    TorizoEnemyState,
                    TorizoCueInputs,
                    AnimationContinuation<TorizoBodySegment>?>>(
            new Dictionary<TorizoBranchKind, Func<
                    RoomEnemyPlace,
                    TorizoCue.Branch,
                    TorizoEnemyState,
                    TorizoCueInputs,
                    AnimationContinuation<TorizoBodySegment>?>>()
                {
                [TorizoBranchKind
                        .BombJumpBackFromSamusInFront] =
                    (
                        torizo,
                        branch,
                        state,
                        inputs) =>
                {
                    // The Bomb Torizo front jump is decided from the place, the state and Samus
                    // alone.
                    return TorizoChoices
                        .SelectBombTorizoCloseFrontJump(
                            torizo,
                            state,
                            inputs.Samus,
                            TorizoBranches.Target(
                                branch.Kind,
                                TorizoFacing.Posture(
                                    state)));
                },
                [TorizoBranchKind
                        .GoldenSitOnSamusMorphedBehind] =
                    (
                        torizo,
                        branch,
                        state,
                        inputs) =>
                {
                    return TorizoChoices
                        .SelectGoldenTorizoMorphBallBranch(
                            torizo,
                            state,
                            inputs.Samus,
                            TorizoBranches.Target(
                                branch.Kind,
                                TorizoFacing.Posture(
                                    state)));
                },
                [TorizoBranchKind
                        .GoldenLeapAtDistantSamus] =
                    (
                        torizo,
                        branch,
                        state,
                        inputs) =>
                {
                    // This is the only branch that also passes controller input to its selection
                    // method.
                    return Choices
                        .SelectGoldenTorizoSpaceJumpCounter(
                            torizo,
                            state,
                            inputs.Samus,
                            inputs.ControllerInput,
                            TorizoBranches.Target(
                                branch.Kind,
                                TorizoFacing.Posture(
                                    state)));
                },
                [TorizoBranchKind
                        .GoldenJumpBackFromSamusInFront] =
                    (
                        torizo,
                        branch,
                        state,
                        inputs) =>
                {
                    return TorizoChoices
                        .SelectGoldenTorizoRepeatedJump(
                            torizo,
                            state,
                            inputs.Samus,
                            TorizoBranches.Target(
                                branch.Kind,
                                TorizoFacing.Posture(
                                    state)));
                },
                });

    /// <summary>
    /// Packs the call's arguments and this instance into a value-type context. The static case
    /// lambdas can then reach instance tables without capturing. Match picks the case that fits the
    /// cue.
    /// </summary>
    internal AnimationContinuation<TorizoBodySegment>?
        ApplyTorizoCue(
            RoomEnemyOccupant occupant,
            RoomEnemyPlace torizo,
            TorizoEnemyState state,
            TorizoCueInputs inputs,
            TorizoCue cue,
            AnimationPlayback<TorizoBodySegment> continuation)
    {
        return cue.Match(
            ApplyTorizoCueCases,
            new ApplyTorizoCueContext(
                occupant,
                torizo,
                state,
                inputs,
                continuation,
                this));
    }

    /// <summary>
    /// StandUp adds the displacement and SitDown subtracts it, so a matching pair cancels out.
    /// Example: at Y 100 with a displacement of (0, 4), StandUp gives 104 and SitDown returns to
    /// 100. Any other kind throws.
    /// </summary>
    internal static void ApplyTorizoPosture(
        RoomEnemyPlace torizo,
        Offset16<RoomPixels> displacement,
        TorizoPostureKind kind)
    {
        torizo.Position += kind switch
        {
            TorizoPostureKind.StandUp =>
                displacement,
            TorizoPostureKind.SitDown =>
                -displacement,
            _ => throw new ArgumentOutOfRangeException(
                nameof(kind),
                kind,
                "Undefined TorizoPostureKind."),
        };
    }

    /// <summary>
    /// All Torizo music requests go through the enemy music queue with the shortest delay.
    /// </summary>
    private void RequestTorizoMusic(MusicRequest request)
    {
        _audio.QueueEnemyMusic(
            new DelayedMusicRequest(
                request,
                MusicQueueDelay.Shortest));
    }

    /// <summary>
    /// Built once, when the type is initialized. The lambdas are positional, so their order must
    /// match the TorizoCueCases constructor. All of them are static and reach the instance only
    /// through context.Owner.
    /// </summary>
    private static TorizoCueCases<ApplyTorizoCueContext,
            AnimationContinuation<TorizoBodySegment>?>
        ApplyTorizoCueCases { get; } =
        new TorizoCueCases<ApplyTorizoCueContext,
            AnimationContinuation<TorizoBodySegment>?>(
            static (branch, context) =>
                context.Owner
                    .ApplyTorizoCueForTorizoBranchKind
                    [branch.Kind](
                        context.Torizo,
                        branch,
                        context.State,
                        context.Inputs),
            static (interrupt, context) =>
                context.Owner
                    .ApplyTorizoCueForTorizoInterruptKind
                    [interrupt.Kind](
                        context.Torizo,
                        interrupt,
                        context.State,
                        context.Inputs,
                        context.Continuation),
            static (choice, context) =>
                ApplyTorizoCueForTorizoChoiceKind
                    [choice.Kind](
                        choice,
                        context.State,
                        context.Inputs),
            static (landIn, context) =>
            {
                // Only records the landing for a later LeapingPoseShown cue to continue with.
                context.State.Landing =
                    landIn.Landing;
                return null;
            },
            static (walkOn, context) =>
            {
                return TorizoAnimations.ContinueWith(
                    walkOn.Walking);
            },
            static (turn, context) =>
            {
                // Chooses between the two animations from the facing held in state.
                return TorizoAnimations.ContinueWith(
                    TorizoFacing.FacesRight(
                        context.State)
                        ? turn.WhenFacingRight
                        : turn.WhenFacingLeft);
            },
            static (posture, context) =>
            {
                ApplyTorizoPosture(
                    context.Torizo,
                    posture.Displacement,
                    posture.Kind);
                return null;
            },
            static (walk, context) =>
                context.Owner.Choices
                    .ProcessTorizoWalkStep(
                        context.Torizo,
                        context.State,
                        context.Inputs.Samus,
                        context.Inputs.Level,
                        walk.Walker,
                        walk.Velocity),
            static (swipe, context) =>
            {
                context.Owner.Attacks
                    .SpawnBombTorizoExplosiveSwipe(
                        context.Torizo,
                        context.State,
                        swipe.Hand);
                return null;
            },
            static (explosions, context) =>
            {
                // Six explosions at the cue's site, followed by a 40-long hurt flash.
                for (int index = 0; index < 6; index++)
                {
                    context.Owner.Attacks
                        .SpawnBombTorizoLowHealthExplosion(
                            context.Torizo,
                            context.State,
                            explosions.Site);
                }

                context.Torizo.HurtFlash.Restart(40);
                return null;
            },
            static (setPhase, context) =>
            {
                // RunTorizoMain reads the new phase on its next call.
                context.State.Phase =
                    setPhase.Phase;
                return null;
            },
            static (showArtwork, context) =>
            {
                context.Owner
                    .ShowTorizoArtwork(
                        context.State,
                        showArtwork.Look);
                return null;
            },
            static (stepped, context) =>
            {
                // Derives the posture from the step's direction and foot, then calls
                // CountDecisionStep once for each step cue.
                SetPosture(
                    context.State,
                    TorizoPosture.AfterStep(
                        stepped.Direction,
                        stepped.Foot));
                context.State.CountDecisionStep();
                return null;
            },
            static (signal, context) =>
                context.Owner.ApplyTorizoCueForTorizoCueKind
                    [signal.Kind](
                        context.Occupant,
                        context.Torizo,
                        context.State,
                        context.Inputs));

    /// <summary>
    /// Carries everything a case lambda needs. Owner gives the static lambdas access to this
    /// instance, and Continuation is passed through only to interrupt handlers.
    /// </summary>
    private readonly record struct ApplyTorizoCueContext(
        RoomEnemyOccupant Occupant,
        RoomEnemyPlace Torizo,
        TorizoEnemyState State,
        TorizoCueInputs Inputs,
        AnimationPlayback<TorizoBodySegment> Continuation,
        TorizoBehavior Owner);
}
