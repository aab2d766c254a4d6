/*
 * Runs the Draygon boss as one body entity plus eye, tail and arms entities that all share a
 * single DraygonEnemyState. Registration gives only the body definition a spawn factory. When the
 * body begins its encounter, BeginDraygon creates the shared state and offers the part definitions
 * factories bound to it, so parts spawned after that reach the same state. The constructor builds
 * the phase subsystems, with Shots, Turrets, Movement, Parts and Grab each handed to the
 * subsystems built after them. Each body AI frame runs the current phase step, then snaps every
 * part's whole X and Y to the body's.
 */
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

internal sealed partial class DraygonBehavior : IEnemySpecies, IEnemySpawnFactory<EnemySpawnSettings>, IEnemyEntityFactory
{
    /// <summary>
    /// Pairs a pass direction with the arms segments shown near the swoop apex and at rest;
    /// SwoopSideOf chooses between this and LeftSwoop.
    /// </summary>
    internal static readonly DraygonSwoopSide RightSwoop = new(
        HorizontalDirection.Right,
        DraygonSegment.ArmsFacingRightNearSwoopApex,
        DraygonSegment.ArmsFacingRightIdle);

    internal static readonly DraygonSwoopSide LeftSwoop = new(
        HorizontalDirection.Left,
        DraygonSegment.ArmsFacingLeftNearSwoopApex,
        DraygonSegment.ArmsFacingLeftIdle);
    private readonly EnemyPartOffers _partOffers;
    private readonly EnemyRoomBinding _room;
    private readonly EnemyFrameContext _frameContext;
    private readonly BossArtworkBinding _bossArtwork;

    /// <summary>
    /// The field target puts NonSerialized on the compiler-generated backing field, because the
    /// attribute cannot be applied to a property.
    /// </summary>
    [field: NonSerialized]
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.DraygonBody];

    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        Ensure.NotNull(registrar, nameof(registrar));
        // Only DraygonBody gets a factory here; the three part definitions are listed with Joins
        // and receive their factories later from BeginDraygon.
        registrar.Spawns<EnemySpawnSettings>(Definitions, Create);
        registrar.Joins([
            EnemyDefinitionId.DraygonEye,
            EnemyDefinitionId.DraygonTail,
            EnemyDefinitionId.DraygonArms,
        ]);
    }

    /// <summary>
    /// Creates the body entity with this behavior and the artwork binding; unlike the part
    /// factories, it is given no encounter state.
    /// </summary>
    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        return EnemyOccupant.Running(new DraygonBodyEntity(
            this,
            occupant,
            place,
            common,
            _bossArtwork));
    }

    /// <summary>
    /// The state must exist before the offers, because each PartJoining callback holds the same
    /// state object. Every part created through these offers therefore reads and writes the body's
    /// encounter.
    /// </summary>
    internal DraygonEnemyState BeginDraygon(RoomEnemyOccupant body)
    {
        DraygonEnemyState encounter = Parts.InitializeDraygonBody(body);
        PartJoining join = new(this, encounter);
        _partOffers.Offer<EnemySpawnSettings>(
            EnemyDefinitionId.DraygonEye,
            join.CreateEye);
        _partOffers.Offer<EnemySpawnSettings>(
            EnemyDefinitionId.DraygonTail,
            join.CreateTail);
        _partOffers.Offer<EnemySpawnSettings>(
            EnemyDefinitionId.DraygonArms,
            join.CreateArms);
        return encounter;
    }

    /// <summary>
    /// Binds the species and one encounter state to methods whose shape matches the spawn factory,
    /// so offered callbacks carry that state without a lambda per part.
    /// </summary>
    private sealed class PartJoining
    {
        private readonly DraygonBehavior species;
        private readonly DraygonEnemyState encounter;

        public PartJoining(
            DraygonBehavior species,
            DraygonEnemyState encounter)
        {
            this.species = species;
            this.encounter = encounter;
        }

        internal EnemyOccupant CreateEye(
            RoomEnemyOccupant occupant,
            EnemySpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common)
        {
            return EnemyOccupant.Running(new DraygonEyeEntity(
                species,
                occupant,
                place,
                common,
                species._bossArtwork,
                encounter));
        }

        internal EnemyOccupant CreateTail(
            RoomEnemyOccupant occupant,
            EnemySpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common)
        {
            return EnemyOccupant.Running(new DraygonTailEntity(
                species,
                occupant,
                place,
                common,
                species._bossArtwork,
                encounter));
        }

        internal EnemyOccupant CreateArms(
            RoomEnemyOccupant occupant,
            EnemySpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common)
        {
            return EnemyOccupant.Running(new DraygonArmsEntity(
                species,
                occupant,
                place,
                common,
                species._bossArtwork,
                encounter));
        }
    }

    internal sealed record DraygonSwoopSide(
        HorizontalDirection Direction,
        DraygonSegment ArmsNearApex,
        DraygonSegment ArmsIdle);

    internal DraygonParts Parts { get; }
    internal DraygonTurrets Turrets { get; }
    internal DraygonIntro Intro { get; }
    internal DraygonSwoops Swoops { get; }
    internal DraygonMovement Movement { get; }
    internal DraygonGoop Goop { get; }
    internal DraygonShots Shots { get; }
    internal DraygonGrab Grab { get; }
    internal DraygonDeath Death { get; }
    internal DraygonCombat Combat { get; }
    /// <summary>
    /// Construction order matters because later subsystems take earlier ones as arguments. Shots
    /// comes before Parts and Turrets, Turrets before Intro, Swoops, Goop and Grab, Movement before
    /// Swoops and Goop, Parts before Death, and Grab before Combat. Moving one of these after its
    /// user would pass a still-unassigned property.
    /// </summary>
    internal DraygonBehavior(
        DraygonBehaviorDependencies dependencies)
    {
        _bossArtwork = dependencies.BossArtwork;
        _partOffers = dependencies.PartOffers;
        _room = dependencies.Room;
        _frameContext = dependencies.FrameContext;
        Shots = new DraygonShots(dependencies.DeathsAndDrops);
        Parts = new(new DraygonPartsDependencies
        {
            Room = dependencies.Room,
            Projectiles = dependencies.Projectiles,
            Earthquake = dependencies.Earthquake,
            EffectActors = dependencies.EffectActors,
            Presentation = dependencies.Presentation,
            FrameContext = dependencies.FrameContext,
            Audio = dependencies.Audio,
            Shots = Shots,
            Places = dependencies.Places,
        });
        Turrets = new(dependencies.Room, dependencies.Projectiles, Shots);
        Intro = new(dependencies.EffectActors, Turrets);
        Movement = new(dependencies.EffectActors);
        Swoops = new(dependencies.Room, Turrets, Movement);
        Goop = new(dependencies.Room, Turrets, Movement);
        Grab = new(
            dependencies.PassEvents,
            dependencies.Room,
            dependencies.EffectActors,
            dependencies.ScrollCap,
            Turrets);
        Death = new(
            dependencies.Room,
            dependencies.EffectActors,
            dependencies.DeathsAndDrops,
            Parts);
        Combat = new(
            dependencies.Projectiles,
            dependencies.Collision,
            Grab);
    }

    private void RunDraygonBodyMain(
        RoomEnemyPlace body,
        DraygonEnemyState state,
        SamusState samus,
        int frameCounter)
    {
        // The phase step runs first so that any body movement this frame is already in
        // body.Position when the parts are aligned below.
        state.Step.Run(new DraygonPhaseUpdate(this, state, samus, frameCounter));
        // Only the whole component is taken from the body. For example, a body at whole X 120 and
        // whole Y 64 leaves arms, tail and eye all at whole 120 and 64 after these six lines.
        state.Arms.Position = state.Arms.Position.WithWholeX(body.Position.X.Whole);
        state.Tail.Position = state.Tail.Position.WithWholeX(body.Position.X.Whole);
        state.Eye.Position = state.Eye.Position.WithWholeX(body.Position.X.Whole);
        state.Arms.Position = state.Arms.Position.WithWholeY(body.Position.Y.Whole);
        state.Tail.Position = state.Tail.Position.WithWholeY(body.Position.Y.Whole);
        state.Eye.Position = state.Eye.Position.WithWholeY(body.Position.Y.Whole);
    }

    internal static DraygonSwoopSide SwoopSideOf(DraygonEnemyState state)
    {
        // Any PassDirection other than Right, not only Left, selects LeftSwoop.
        return state.PassDirection == HorizontalDirection.Right ? RightSwoop : LeftSwoop;
    }

    internal void AdvanceDraygonTypedAnimation(DraygonPart part, EnemyAnimationCueContext context)
    {
        // Only the Samus state from the cue context is passed on to the part animation step.
        Parts.AdvanceDraygonPartAnimation(part, context.Samus);
    }

    internal void RunDraygonBodyMainAi(
        RoomEnemyPlace place,
        DraygonEnemyState draygonEnemyState,
        IEnemyAiFrame frame)
    {
        // The frame counter comes from the shared frame context, not from the AI frame; only Samus
        // is read from the frame.
        RunDraygonBodyMain(place, draygonEnemyState, frame.Samus, _frameContext.FrameCounter);
    }

    public void DisableDraygonCannon(DraygonWallCannon cannon)
    {
        // Cannon disabling is handled by Turrets, which is the same instance that Intro, Swoops,
        // Goop and Grab were built with.
        Turrets.DisableCannon(cannon);
    }
}
