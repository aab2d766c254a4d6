/*
 * Drives the Crocomire boss: it registers a spawn factory for the Crocomire definition, builds the
 * fight, combat, bridge-collapse, melting and skeleton helpers around one shared access and combat
 * object, and runs the boss each frame. Creating a body entity also offers a tongue factory bound
 * to that body's encounter state, so the tongue and body share one state. Each AI frame enters
 * through RunCrocomireMainAi. While the death stage is Fighting, it handles the bridge threshold,
 * room scrolls and tongue placement. Any later stage is dispatched through a static reaction table
 * to the matching helper, and the invisible wall and hurt flash run in both cases.
 */
using System.IO;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

internal sealed partial class CrocomireBehavior :
    IEnemySpecies,
    IEnemySpawnFactory<EnemySpawnSettings>,
    IEnemyEntityFactory
{
    /// <summary>
    /// Receives the tongue factory offered by each body spawn in Create.
    /// </summary>
    private readonly EnemyPartOffers _partOffers;
    /// <summary>
    /// Shared with Fight, BridgeCollapse and Skeleton; its room scroll service is written every
    /// Fighting frame.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    /// <summary>
    /// Passed to each body entity and to Melting.
    /// </summary>
    private readonly BossArtworkBinding _bossArtwork;

    [field: NonSerialized]
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Crocomire];
    internal CrocomireBodyLayer BodyLayer { get; }
    internal CrocomireFight Fight { get; }
    internal CrocomireEncounterAccess Access { get; }
    internal CrocomireCombat Combat { get; }
    internal CrocomireBridgeCollapse BridgeCollapse { get; }
    internal CrocomireMelting Melting { get; }
    internal CrocomireSkeleton Skeleton { get; }

    /// <summary>
    /// Access is assigned before Combat is built, and Combat before Fight, BridgeCollapse and
    /// Skeleton, because each later helper takes the earlier ones as arguments; reordering these
    /// assignments would hand them null.
    /// </summary>
    internal CrocomireBehavior(CrocomireBehaviorDependencies dependencies)
    {
        _bossArtwork = dependencies.Presentation.Artwork;
        _partOffers = dependencies.PartOffers;
        _room = dependencies.Room;
        Access = dependencies.Access;
        BodyLayer = dependencies.BodyLayer;
        Combat = new CrocomireCombat(
            dependencies.Projectiles,
            dependencies.FrameContext,
            dependencies.Collision,
            dependencies.DeathsAndDrops,
            Access);
        Fight = new CrocomireFight(new CrocomireFightDependencies
        {
            Room = _room,
            Terrain = dependencies.Terrain,
            Projectiles = dependencies.Projectiles,
            Earthquake = dependencies.Earthquake,
            Presentation = dependencies.Presentation.Surfaces,
            Collision = dependencies.Collision,
            CameraDistance = dependencies.CameraDistance,
            RoomStatus = dependencies.RoomStatus,
            Access = Access,
            Combat = Combat,
            Places = dependencies.Places,
            Encounters = dependencies.Encounters
        });
        BridgeCollapse = new CrocomireBridgeCollapse(
            _room,
            dependencies.Projectiles,
            dependencies.CameraDistance,
            BodyLayer,
            Access,
            Combat);
        Melting = new CrocomireMelting(BodyLayer, _bossArtwork);
        Skeleton = new CrocomireSkeleton(
            _room,
            dependencies.Projectiles,
            dependencies.Presentation.Surfaces,
            dependencies.DeathsAndDrops,
            dependencies.CameraDistance,
            Access,
            Combat);
    }

    /// <summary>
    /// Only Crocomire gets a spawn factory here; the tongue definition is joined without one,
    /// because its factory is offered per body in Create.
    /// </summary>
    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        Ensure.NotNull(registrar, nameof(registrar))
            .Spawns<EnemySpawnSettings>(Definitions, Create);
        registrar.Joins([EnemyDefinitionId.CrocomireTongue]);
    }

    /// <summary>
    /// The body entity is built first so its Encounter exists before the tongue factory captures
    /// it. Each body spawn therefore offers a fresh factory tied to that body's state.
    /// </summary>
    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        var core = new CrocomireBodyEntity(this, occupant, place, common, _bossArtwork);
        _partOffers.Offer<EnemySpawnSettings>(EnemyDefinitionId.CrocomireTongue,
            new TongueJoining(this, core.Encounter).CreateTongue);
        return EnemyOccupant.Running(core);
    }

    /// <summary>
    /// Holds the species and one body's encounter state so CreateTongue can be offered as a plain
    /// delegate whose tongue shares that state.
    /// </summary>
    private sealed class TongueJoining
    {
        private readonly CrocomireBehavior species;
        private readonly CrocomireEnemyState encounter;

        public TongueJoining(CrocomireBehavior species, CrocomireEnemyState encounter)
        {
            this.species = species;
            this.encounter = encounter;
        }

        internal EnemyOccupant CreateTongue(
            RoomEnemyOccupant occupant,
            EnemySpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common) =>
            EnemyOccupant.Running(
                new CrocomireTongueEntity(species, occupant, place, common, encounter));
    }

    /// <summary>
    /// Runs one update. The stage-specific work comes first, then the invisible-wall and hurt-flash
    /// handling, which run whether or not the fight is still live.
    /// </summary>
    internal void RunCrocomireMain(
        RoomEnemyOccupant crocomire,
        CrocomireEnemyState state,
        SamusState samus,
        PseudoScrewCharge pseudoScrew,
        Position16<RoomPixels> camera)
    {
        var place = crocomire.Place;
        // Only the Fighting stage takes this branch, which keeps the Fighting handler in the
        // reaction table unreachable from here.
        if (state.DeathStage.Entry is CrocomireDeathStage.Fighting)
        {
            BridgeCollapse.HandleCrocomireBridgeThreshold(state);
            // The left-of-bridge screen opens once Samus's whole X reaches 0x0520 (1312); at 1311
            // or less it is written Closed. It is rewritten every frame, so it follows her back
            // and forth.
            _room.Services.RoomScroll.Write(
                CrocomireCameraDefinitions.BridgeLeftScreen,
                samus.Position.X.Whole >= 0x0520 ? RoomScrollState.Open : RoomScrollState.Closed);
            // The bridge screen itself is forced open, aligned to the top, on every Fighting
            // frame.
            _room.Services.RoomScroll.Write(CrocomireCameraDefinitions.BridgeScreen, RoomScrollState.OpenAlignedToTop);
            CrocomireBodyLayer.PlaceCrocomireTongue(state);
        }
        else
        {
            RunCrocomireDeathSequence(state, samus, camera);
        }

        Fight.HandleCrocomireInvisibleWall(crocomire, state, samus, pseudoScrew);
        Combat.ApplyCrocomireHurtFlash(place, state);
    }

    /// <summary>
    /// Wraps the per-call values in a context so the reaction table can stay static.
    /// </summary>
    private void RunCrocomireDeathSequence(
        CrocomireEnemyState state,
        SamusState samus,
        Position16<RoomPixels> camera) =>
        state.DeathStage.Entry.React(
            RunCrocomireDeathSequenceReactions,
            new RunCrocomireDeathSequenceContext(state, camera, samus, this));

    /// <summary>
    /// One handler per death stage. Fighting throws InvalidDataException because reaching it means
    /// the death sequence ran before the bridge collapse. PauseOneUpdate only advances the stage,
    /// using up a single update. InertCorpse does nothing, so a finished corpse stays idle.
    /// </summary>
    [StateGraph("SuperMetroid.Core.Bosses.Crocomire.CrocomireBehavior::RunCrocomireDeathSequenceReactions")]
    private static CrocomireDeathStageReactions<RunCrocomireDeathSequenceContext>
        RunCrocomireDeathSequenceReactions { get; } = new(
        (CrocomireDeathStage.Fighting _, RunCrocomireDeathSequenceContext _) =>
            throw new InvalidDataException("Crocomire's death sequence runs before its bridge collapse began."),
        (CrocomireDeathStage.SinkThroughBridge _, RunCrocomireDeathSequenceContext context) =>
        {
            // Each SinkThroughBridge update spawns the next bridge fragment before sinking, with
            // the body drawn as wholly in acid.
            context.Owner.BridgeCollapse.SpawnNextCrocomireBridgeFragment(context.State.Death);
            context.Owner.BridgeCollapse.RunCrocomireSinkingComposite(context.State,
                CrocomireBodyInAcid.Whole, context.Camera);
        },
        (CrocomireDeathStage.Sink sink, RunCrocomireDeathSequenceContext context) =>
            context.Owner.BridgeCollapse.RunCrocomireSinkingComposite(context.State, sink.Body, context.Camera),
        (CrocomireDeathStage.SubmergedPause pause, RunCrocomireDeathSequenceContext context) =>
            context.Owner.BridgeCollapse.RunCrocomireSubmergedRest(context.State, pause.Body),
        (CrocomireDeathStage.Rise rise, RunCrocomireDeathSequenceContext context) =>
            context.Owner.BridgeCollapse.RunCrocomireRisingComposite(context.State, rise.Body),
        (CrocomireDeathStage.ShowMeltImage show, RunCrocomireDeathSequenceContext context) =>
            context.Owner.Melting.ShowCrocomireMeltImage(context.State, show.Picture),
        (CrocomireDeathStage.BeginMeltPass pass, RunCrocomireDeathSequenceContext context) =>
            CrocomireMelting.BeginCrocomireMeltPass(context.State, pass.Picture),
        (CrocomireDeathStage.ShowMeltBands _, RunCrocomireDeathSequenceContext context) =>
            CrocomireMelting.ShowNextCrocomireMeltBand(context.State),
        (CrocomireDeathStage.PauseOneUpdate _, RunCrocomireDeathSequenceContext context) =>
            context.State.AdvanceDeathStage(),
        (CrocomireDeathStage.StartDissolve dissolve, RunCrocomireDeathSequenceContext context) =>
        {
            // The stage's cry is requested before melting state is set up, so the sound starts on
            // the same update the dissolve begins.
            context.Owner.Access.RequestCrocomireSound(dissolve.Cry);
            CrocomireMelting.BeginCrocomireMelting(context.State);
        },
        (CrocomireDeathStage.Dissolve _, RunCrocomireDeathSequenceContext context) =>
            context.Owner.Melting.RunCrocomireMelting(context.State),
        (CrocomireDeathStage.ClearMeltImage _, RunCrocomireDeathSequenceContext context) =>
            CrocomireMelting.FinishCrocomireMeltingPass(context.State),
        (CrocomireDeathStage.FinalSink _, RunCrocomireDeathSequenceContext context) =>
            context.Owner.BridgeCollapse.RunCrocomireFinalSink(context.State, context.Camera),
        (CrocomireDeathStage.FlowDownRiver _, RunCrocomireDeathSequenceContext context) =>
            CrocomireSkeleton.RunCrocomireSkeletonRiver(context.State),
        (CrocomireDeathStage.WaitForSamusAtWall _, RunCrocomireDeathSequenceContext context) =>
            context.Owner.Skeleton.RunCrocomireWaitBehindWall(context.State, context.Samus),
        (CrocomireDeathStage.RumbleHiddenWall _, RunCrocomireDeathSequenceContext context) =>
            context.Owner.Skeleton.RunCrocomireWallRumble(context.State),
        (CrocomireDeathStage.BreakSpikeWall _, RunCrocomireDeathSequenceContext context) =>
            context.Owner.Skeleton.RunCrocomireSkeletonRevealAndWallBreak(context.State),
        (CrocomireDeathStage.DelaySkeletonFall _, RunCrocomireDeathSequenceContext context) =>
            CrocomireSkeleton.RunCrocomireWallBreakDelay(context.State),
        (CrocomireDeathStage.ArcSkeletonIntoArena _, RunCrocomireDeathSequenceContext context) =>
            context.Owner.Skeleton.RunCrocomireSkeletonArc(context.State),
        (CrocomireDeathStage.CollapseSkeleton _, RunCrocomireDeathSequenceContext context) =>
            context.Owner.Skeleton.RunCrocomireSkeletonCollapse(context.State, context.Samus),
        (CrocomireDeathStage.ClearWallAndOpenScrolls _, RunCrocomireDeathSequenceContext context) =>
            context.Owner.Skeleton.FinishCrocomireArenaScrolls(context.State),
        (CrocomireDeathStage.PublishDefeatAndRestoreMusic _, RunCrocomireDeathSequenceContext context) =>
            context.Owner.Skeleton.CompleteCrocomireBoss(context.State),
        (CrocomireDeathStage.InertCorpse _, RunCrocomireDeathSequenceContext _) => { });

    /// <summary>
    /// Owner gives the static handlers access to this instance's helpers; Camera and Samus are only
    /// read by the stages that need them.
    /// </summary>
    [StateGraph]
    private readonly record struct RunCrocomireDeathSequenceContext(
        CrocomireEnemyState State,
        Position16<RoomPixels> Camera,
        SamusState Samus,
        CrocomireBehavior Owner);

    /// <summary>
    /// Body animation is delegated to Fight, which receives only Samus, the level and the camera's
    /// X from the cue context.
    /// </summary>
    internal void AdvanceCrocomireTypedAnimation(
        RoomEnemyPlace place,
        CrocomireEnemyState crocomireEnemyState,
        EnemyAnimationCueContext context) =>
        Fight.AdvanceCrocomireBodyAnimation(
            place,
            crocomireEnemyState,
            context.Samus,
            context.Level,
            context.Camera.X);

    /// <summary>
    /// Adapts an AI frame to RunCrocomireMain by pulling Samus, pseudo-screw charge and camera from
    /// it.
    /// </summary>
    internal void RunCrocomireMainAi(
        RoomEnemyOccupant crocomire,
        CrocomireEnemyState crocomireEnemyState,
        IEnemyAiFrame frame)
    {
        _ = crocomire.Place;
        RunCrocomireMain(
            crocomire,
            crocomireEnemyState,
            frame.Samus,
            frame.PseudoScrew,
            frame.Camera);
    }
}
