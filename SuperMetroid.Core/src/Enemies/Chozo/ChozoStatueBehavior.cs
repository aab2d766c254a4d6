/*
 * Drives a room's Chozo statue, from placement through waking and, at the Wrecked Ship site, a
 * scripted walk that carries Samus. On spawn, InitializeChozoStatue sets the body up and publishes
 * requests for the hand trigger and the site's room objects. Triggering the hand disables Samus's
 * controls and runs a per-site wake routine. The next main-AI pass sees the HandTriggered phase
 * and switches to the activated animation. From then on, animation cues move the body, stamp
 * footsteps, play sounds, adjust acid or scrolling and finally give control back. Configuration
 * lives in the static site and room definition tables, while each statue's progress lives in its
 * ChozoStatueState.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
using System;
using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>
/// Implements the reusable Chozo statue object. Placed instances request their hand
/// trigger and room objects; Lower Norfair and Wrecked Ship statues wake when the
/// hand is triggered. The class also runs the Wrecked Ship carry sequence.
/// </summary>
internal sealed partial class ChozoStatueBehavior : IEnemySpecies, IEnemySpawnFactory<ChozoStatueSpawnSettings>
{
    /// <summary>
    /// Room services used by the wake routines and the release: story events, scroll screens and
    /// Samus's control lock.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    private readonly EnemyTerrain _terrain;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyAudioQueue _audio;
    private readonly EnemyRoomFx _roomFx;
    /// <summary>
    /// Room-object and hand requests go out as events on this channel; nothing here spawns them
    /// directly.
    /// </summary>
    private readonly EnemyPassEvents _passEvents;

    internal ChozoStatueBehavior(
        EnemyRoomBinding room,
        EnemyTerrain terrain,
        EnemyProjectileEngine projectiles,
        EnemyAudioQueue audio,
        EnemyRoomFx roomFx,
        EnemyPassEvents passEvents)
    {
        _passEvents = passEvents;
        _room = room;
        _terrain = terrain;
        _projectiles = projectiles;
        _audio = audio;
        _roomFx = roomFx;
    }

    /// <summary>
    /// Wraps a new ChozoStatueEntity that keeps a reference back to this behavior, so entity
    /// callbacks reach the shared services above.
    /// </summary>
    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        ChozoStatueSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new ChozoStatueEntity(this, occupant, place, common, settings));

    /// <summary>
    /// The single definition this species answers for.
    /// </summary>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Chozo];

    /// <summary>
    /// Sets up the placed body and builds its per-statue state. Afterwards the body is solid to
    /// Samus, processed and animated while off screen, drawn frontmost and shaded from the site
    /// definition. Its animation clock is restarted.
    /// </summary>
    internal ChozoStatueState? InitializeChozoStatue(
        ChozoStatueSpawnSettings chozoStatueSpawnSettings,
        RoomEnemyPlace statue)
    {
        ChozoStatueSite site = chozoStatueSpawnSettings.Site;
        statue.Contact = statue.Contact.With(EnemyContact.SolidToSamus);
        statue.Processing =
            statue.Processing.With(EnemyProcessing.OffScreen | EnemyProcessing.Animates);
        statue.Stacking = EnemyStacking.Frontmost;
        statue.Frame = EnemyFrameId.PointAtOrigin;
        statue.AnimationClock.Restart();

        ChozoStatueSiteDefinition definition = ChozoStatueSiteDefinitions.Sites[site];
        statue.Shading = PictureShading.Shaded(definition.Shade);

        ChozoStatueState chozoStatueState = new()
        {
            Site = site
        };
        // The trigger holds this behavior and the new state, and it travels with the hand request
        // so the hand can later reach the correct statue.
        ChozoStatueHandTrigger activation = new(this, chozoStatueState);
        chozoStatueState.Playback = new AnimationPlayback<ChozoStatueSegment>(
            ChozoStatueAnimations.StartingWith(definition.Idle), AnimationPlace.StartOfAnimation);
        // The hand goes first, then every placed object the site definition lists, each published
        // as its own event.
        RequestChozoHand(definition.Hand, definition.HandBlock, activation);
        foreach (RoomObjectSpawnRequest<ChozoStatueRoomObject> placedObject in
                 definition.PlacedObjects)
        {
            RequestChozoObject(placedObject.RoomObject, placedObject.Block);
        }

        return chozoStatueState;
    }

    /// <summary>
    /// Marks the hand as triggered and locks Samus's controls. The lock stays until a later
    /// UnlockSamus or ReleaseSamus cue calls EnableChozoStatueSamusControls. It returns the room
    /// objects the site's wake routine asks for.
    /// </summary>
    internal IReadOnlyList<RoomObjectSpawnRequest<ChozoStatueRoomObject>> ActivateChozoStatueHandTrigger(
        ChozoStatueState statueState)
    {
        statueState.TriggerHand();
        DisableChozoStatueSamusControls();
        // Looks up the wake routine for this site and invokes it at once. Only the Lower Norfair
        // and Wrecked Ship sites have entries.
        return HandWakings.Listed(statueState.Site, "statueState.Site")();
    }

    /// <summary>
    /// Filled lazily on first access and kept for the life of this instance, since the entries are
    /// bound to its methods.
    /// </summary>
    private IReadOnlyDictionary<ChozoStatueSite, Func<IReadOnlyList<RoomObjectSpawnRequest<ChozoStatueRoomObject>>>>? _handWakings;

    private IReadOnlyDictionary<ChozoStatueSite, Func<IReadOnlyList<RoomObjectSpawnRequest<ChozoStatueRoomObject>>>> HandWakings
        => _handWakings
        ??= new Dictionary<ChozoStatueSite,
            Func<IReadOnlyList<RoomObjectSpawnRequest<ChozoStatueRoomObject>>>>
        {
            [ChozoStatueSite.LowerNorfair] = WakeLowerNorfairStatue,
            [ChozoStatueSite.WreckedShip] = WakeWreckedShipStatue
        };

    private IReadOnlyList<RoomObjectSpawnRequest<ChozoStatueRoomObject>> WakeLowerNorfairStatue()
    {
        // Records the story event before returning the plug request.
        _room.Services.Events.Set(StoryEvent.LowerNorfairChozoLoweredAcid);
        // The plug at the hand crumbles once the statue wakes.
        return
        [
            new RoomObjectSpawnRequest<ChozoStatueRoomObject>(
                ChozoStatueRoomDefinitions.LowerNorfairHandBlock,
                ChozoStatueRoomObject.PlugCrumbleAtHand)
        ];
    }

    /// <summary>
    /// Rewrites scroll states before the statue moves, so the screens along its path are open while
    /// it walks. The release routine undoes this later.
    /// </summary>
    private IReadOnlyList<RoomObjectSpawnRequest<ChozoStatueRoomObject>> WakeWreckedShipStatue()
    {
        // Opens the scroll screens the statue walks through.
        foreach (Position16<RoomScreens> screen in ChozoStatueRoomDefinitions.WakingOpenScreens)
            _room.Services.RoomScroll.Write(screen, RoomScrollState.Open);
        foreach (Position16<RoomScreens> screen in
                 ChozoStatueRoomDefinitions.WakingTopAlignedScreens)
        {
            _room.Services.RoomScroll.Write(screen, RoomScrollState.OpenAlignedToTop);
        }

        // The slope-access opening is requested as a room object.
        return
        [
            new RoomObjectSpawnRequest<ChozoStatueRoomObject>(
                ChozoStatueRoomDefinitions.WreckedShipSlopeAccessBlock,
                ChozoStatueRoomObject.SlopeAccessOpening)
        ];
    }

    /// <summary>
    /// Acts only once per trigger. Phase is compared by reference identity, so only the
    /// HandTriggered instance passes. Setting Activated at the end keeps later calls from
    /// restarting the activated animation.
    /// </summary>
    private static void RunChozoStatueMain(
        ChozoStatueSpawnSettings chozoStatueSpawnSettings,
        RoomEnemyPlace statue,
        ChozoStatueState state)
    {
        if (!ReferenceEquals(state.Phase, ChozoStatuePhase.HandTriggered))
            return;

        ChozoStatueSiteDefinition definition =
            ChozoStatueSiteDefinitions.Sites[chozoStatueSpawnSettings.Site];
        state.Playback = new AnimationPlayback<ChozoStatueSegment>(
            ChozoStatueAnimations.StartingWith(definition.Activated), AnimationPlace.StartOfAnimation);

        // Forces the clock to step on the next update, so the new animation starts right away
        // rather than after the old frame's remaining time.
        statue.AnimationClock.StepOnNextUpdate();
        state.Phase = ChozoStatuePhase.Activated;
    }

    /// <summary>
    /// Built on first use. Its handlers capture this instance's room FX, audio and control
    /// services.
    /// </summary>
    private IdentityTable<ChozoStatueCueKind, Action<ChozoStatueState>>? _cueKindHandlers;

    /// <summary>Dispatches Chozo statue cue kinds to per-kind handlers.</summary>
    private IdentityTable<ChozoStatueCueKind, Action<ChozoStatueState>> ApplyChozoStatueCueForChozoStatueCueKind =>
        _cueKindHandlers
            ??= new IdentityTable<ChozoStatueCueKind, Action<ChozoStatueState>>(
                new Dictionary<ChozoStatueCueKind, Action<ChozoStatueState>>
                {
                    [ChozoStatueCueKind.AwaitHand] = state => state.AwaitHand(),
                    [ChozoStatueCueKind.StartLoweringAcid] =
                        state => _roomFx.FxOverlay.MoveLiquidAfter(
                            32,
                            ChozoStatueFxData.LoweringVelocity),
                    [ChozoStatueCueKind.SetLoweredAcidPosition] =
                        state => _roomFx.FxOverlay.SetLiquidLevel(
                            ChozoStatueRoomDefinitions.LoweredAcidY),
                    [ChozoStatueCueKind.UnlockSamus] =
                        state => EnableChozoStatueSamusControls(),
                    [ChozoStatueCueKind.PlayGrabSound] =
                        state => _audio.QueueEnemySound(
                            EnemySoundEffectDefinitions.ChozoGrabsSamusSound,
                            SoundRequestPriority.Normal),
                    [ChozoStatueCueKind.PlayFootstepSound] =
                        state => _audio.QueueEnemySound(
                            EnemySoundEffectDefinitions.ChozoFootstepsSound,
                            SoundRequestPriority.Normal),
                    [ChozoStatueCueKind.ReleaseSamus] =
                        state => FinishWreckedShipChozoSequence()
                });

    /// <summary>Applies one authored cue to the statue body and room state.</summary>
    private void ApplyChozoStatueCue(
        RoomEnemyPlace statue,
        ChozoStatueState state,
        ChozoStatueCue cue,
        SamusState samus,
        RoomLevelData level)
    {
        // React picks the handler that matches the cue's case: Footstep, Move or Signal.
        cue.React(
            ApplyChozoStatueCueReactions,
            new ApplyChozoStatueCueContext(statue, level, samus, state, this));
    }

    /// <summary>
    /// The handlers are static and capture nothing. The per-call context supplies Owner, so one
    /// shared table can reach instance methods on any behavior.
    /// </summary>
    private static ChozoStatueCueReactions<ApplyChozoStatueCueContext>
        ApplyChozoStatueCueReactions { get; } =
        new(
            static (ChozoStatueCue.Footstep footstep, ApplyChozoStatueCueContext context) =>
                context.Owner.ProcessChozoStatueFootstep(
                    context.Statue, context.Level, footstep.OffsetX),
            static (ChozoStatueCue.Move move, ApplyChozoStatueCueContext context) =>
                context.Owner.ProcessChozoStatueMovement(
                    context.Statue, context.Samus, context.Level, move.Step),
            static (ChozoStatueCue.Signal signal, ApplyChozoStatueCueContext context) =>
                context.Owner.ApplyChozoStatueCueForChozoStatueCueKind[signal.Kind](context.State));

    /// <summary>
    /// Performs one carry step. It moves the body horizontally by the step velocity, then
    /// vertically by the velocity's magnitude, so the vertical push is the same whichever way the
    /// statue walks. It then snaps Y onto any non-square slope.
    /// </summary>
    internal void ProcessChozoStatueMovement(
        RoomEnemyPlace statue,
        SamusState samus,
        RoomLevelData level,
        ChozoCarryStep carryStep)
    {
        ChozoCarryStepDefinition step = ChozoCarry.Read(carryStep);

        // Advances the body along the floor and carries Samus together with the statue.
        _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(
            level,
            statue,
            step.Velocity.ToSixteenSixteenDelta());
        _terrain.MoveEnemyVertically(
            level,
            statue,
            step.Velocity.Magnitude().ToSixteenSixteenDelta());
        EnemyTerrain.AlignEnemyYWithNonSquareSlope(level, statue);
        // Samus is pinned to the statue's whole-pixel position plus the step offset, with the
        // fractional part left out. For example, a statue at (200, 150) with offset (-8, -20) puts
        // Samus at (192, 130).
        samus.Position = samus.Position.WithWhole(new Position16<RoomPixels>(
            statue.Position.X.Whole + step.SamusOffset.X,
            statue.Position.Y.Whole + step.SamusOffset.Y));
    }

    /// <summary>
    /// The footstep point is 28 pixels below the statue's origin, shifted horizontally by the cue's
    /// offset. Something happens only when the block directly beneath the footstep's block is a
    /// spike block. In that case the footstep block gets a crumble-plug request and a spark is
    /// spawned there.
    /// </summary>
    private void ProcessChozoStatueFootstep(
        RoomEnemyPlace statue,
        RoomLevelData level,
        int footstepOffsetX)
    {
        Position16<RoomPixels> footstepPosition = new(
            statue.Position.X.Whole + footstepOffsetX,
            statue.Position.Y.Whole + 28);
        Position16<RoomBlocks> block = level.GridBlock(footstepPosition.ToRoomBlock());
        Position16<RoomBlocks> supportBlock = block + Offset16<RoomBlocks>.OneDown;
        // The bounds check runs first, and the short-circuit keeps GetCollisionBlock from reading
        // outside the room.
        if (!level.Size.Contains(supportBlock) ||
            level.GetCollisionBlock(supportBlock).CollisionType != RoomCollisionType.SpikeBlock)
        {
            return;
        }

        RequestChozoObject(ChozoStatueRoomObject.PlugCrumbleUnderFootstep, block);
        SpawnWreckedShipChozoFootstep(statue, footstepOffsetX);
    }

    /// <summary>
    /// Places a still footstep spark at the same point used for the spike check.
    /// </summary>
    internal void SpawnWreckedShipChozoFootstep(RoomEnemyPlace statue, int footstepOffsetX)
    {
        EnemyProjectile? spark = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.WreckedShipChozoSpikeFootstep,
            EnemyProjectileBehavior.Still,
            SpriteGraphics.SharedStandard,
            new ChozoTourianDustAnimation(
                ChozoTourianDustAnimations.StartingAt[ChozoTourianDustSegment.Footsteps]));
        // If the allocator returns null, the spark is skipped and nothing else changes.
        if (spark is null)
            return;

        spark.Position = spark.Position.WithWhole(new Position16<RoomPixels>(
            statue.Position.X.Whole + footstepOffsetX,
            statue.Position.Y.Whole + 28));
    }

    /// <summary>
    /// Ends the carry. Samus gets control back, and the scroll screens opened on waking are closed,
    /// apart from one that is set open and aligned to top.
    /// </summary>
    private void FinishWreckedShipChozoSequence()
    {
        EnableChozoStatueSamusControls();
        // Closes the opened scroll screens and removes the slope-access opening.
        foreach (Position16<RoomScreens> screen in
                 ChozoStatueRoomDefinitions.ReleaseClosedScreens)
            _room.Services.RoomScroll.Write(screen, RoomScrollState.Closed);
        _room.Services.RoomScroll.Write(
            ChozoStatueRoomDefinitions.ReleaseTopAlignedScreen,
            RoomScrollState.OpenAlignedToTop);
        _room.Services.RoomScroll.Write(
            ChozoStatueRoomDefinitions.ReleaseClosedLastScreen,
            RoomScrollState.Closed);

        // Uses the same block as the waking SlopeAccessOpening request, so the closing object
        // lands where the opening was.
        RequestChozoObject(
            ChozoStatueRoomObject.SlopeAccessClosing,
            ChozoStatueRoomDefinitions.WreckedShipSlopeAccessBlock);
    }

    private void EnableChozoStatueSamusControls()
    {
        _room.Services.SamusControls.EnableControls();
    }

    private void DisableChozoStatueSamusControls()
    {
        _room.Services.SamusControls.DisableControls();
    }

    private void RequestChozoObject(
        ChozoStatueRoomObject roomObject,
        Position16<RoomBlocks> block)
    {
        _passEvents.Publish(new ChozoStatueObjectAsked(new RoomObjectSpawnRequest<ChozoStatueRoomObject>(
            block,
            roomObject)));
    }

    private void RequestChozoHand(
        ChozoStatueHandObject handObject,
        Position16<RoomBlocks> block,
        ChozoStatueHandTrigger hand)
    {
        _passEvents.Publish(new ChozoStatueHandAsked(new RoomObjectSpawnRequest<ChozoStatueHandObject>(
            block,
            handObject),
            hand));
    }

    /// <summary>
    /// Static entry point for the entity's main AI. It forwards to the phase check above.
    /// </summary>
    internal static void RunChozoStatueMainAi(
        ChozoStatueSpawnSettings chozoStatueSpawnSettings,
        RoomEnemyPlace place,
        ChozoStatueState chozoStatueState)
    {
        RunChozoStatueMain(chozoStatueSpawnSettings, place, chozoStatueState);
    }

    /// <summary>
    /// Advances the playback stored in the state and applies each cue it emits. The getter and
    /// setter lambdas let the generic helper read and replace the playback. The cue callback
    /// captures this place, this state and the current Samus and level for ApplyChozoStatueCue.
    /// </summary>
    internal void AdvanceChozoStatueTypedAnimation(
        RoomEnemyPlace place,
        ChozoStatueState chozoStatueState,
        EnemyAnimationCueContext context)
    {
        EnemyAnimationPlayback.AdvanceApplyingCues<ChozoStatueState, ChozoStatueSegment, ChozoStatueCue>(
            place,
            chozoStatueState,
            ChozoStatueAnimations.Segments,
            static state => state.Playback,
            static (state, playback) => state.Playback = playback,
            (_, cue) =>
                ApplyChozoStatueCue(
                    place,
                    chozoStatueState,
                    cue,
                    context.Samus,
                    context.Level));
    }

    /// <summary>
    /// Carries everything one cue needs into the static reaction table. Owner is the behavior whose
    /// services the cue should use.
    /// </summary>
    private readonly record struct ApplyChozoStatueCueContext(
        RoomEnemyPlace Statue,
        RoomLevelData Level,
        SamusState Samus,
        ChozoStatueState State,
        ChozoStatueBehavior Owner);
}
