/*
 * Keeps the mutable per-instance data of one Alcoon and an entity that holds it. The entity passes
 * its place, occupant and that state to a shared AlcoonBehavior for main AI and typed animation,
 * so the behavior does the work and reads and writes the state. The fireball types define a
 * looping four-frame spin animation and a launch record carrying a fixed vertical speed.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Alcoon;

[StateGraph]
public sealed partial class AlcoonEnemyState
{
    /// <summary>
    /// Only Action is fixed at construction; every other property can be set later through its
    /// internal setter.
    /// </summary>
    [StateGraphRestoreOrder(1)]
    internal AlcoonEnemyState(AlcoonAction                    action)                       => Action = action;
    internal AnimationPlayback<AlcoonSegment> Playback                { get; set; }
    public   AlcoonAction                      Action                  { get; internal set; }
    public   AlcoonWalk                        WalkingDirection        { get; internal set; }
    /// <summary>
    /// Starts as an ended countdown instead of a default value, so a fresh state holds no pending
    /// walk cycles.
    /// </summary>
    public   UpdateCountdown                   WalkCyclesBeforeVolley  { get; internal set; } = UpdateCountdown.Ended();
    public   SignedSixteenSixteen              VerticalVelocity        { get; internal set; }
    public   Position16<RoomPixels>            SpawnPosition           { get; internal set; }
    public   int                               LandingY                { get; internal set; }
}

[StateGraph]
internal sealed partial class AlcoonEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    private AlcoonBehavior species;
    private readonly AlcoonEnemyState state;

    public AlcoonEntity(AlcoonBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, AlcoonEnemyState state) : base(occupant, place, common)
    {
        this.species = species;
        this.state =  state;
    }

    /// <summary>
    /// The parameter attributes number occupant, place, common and surroundings 1 to 4. No
    /// AlcoonEnemyState is passed in here: InitializeAlcoon builds a fresh one from the place and
    /// the surroundings' level, and the chained constructor stores it.
    /// </summary>
    [StateGraphRestoreOrder(4)]
    internal AlcoonEntity(AlcoonBehavior species, [StateGraphRestoreOrder(1)] RoomEnemyOccupant occupant, [StateGraphRestoreOrder(2)] RoomEnemyPlace place,
                          [StateGraphRestoreOrder(3)] EnemyCommonParticipation common, [StateGraphRestoreOrder(4)] EnemyPopulationSurroundings surroundings) : this(species, occupant, place,
                                  common, species.InitializeAlcoon(place, surroundings.Level))
    {
    }

    /// <summary>
    /// Each frame hands the same state instance to the behavior, so changes it makes carry over to
    /// the next frame and to animation advancement.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame) => species.RunAlcoonMainAi(Place, state, frame);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        species.AdvanceAlcoonTypedAnimation(Occupant, Place, state, context);
    }
}

[GenerateFrameAnimations]
internal sealed partial class AlcoonFireballAnimation
        : EnemyProjectileFrameAnimation<AlcoonFireballSegment, EnemyProjectileCommonCue>
{
    public AlcoonFireballAnimation(AlcoonFireballSegment segment)
            : base(segment, AlcoonFireballAnimations.StartingAt[segment],
                   EnemyProjectileCueRunners.Common<AlcoonFireballSegment>()) { }
    private protected override IUnpausedAnimationPlay<AlcoonFireballSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments => AlcoonFireballAnimations.Segments;
}

[StateGraphCatalog]
internal static partial class AlcoonFireballAnimations
{
    /// <summary>
    /// The one Spinning segment shows four quarter-turn frames at duration 3 each, so one full spin
    /// takes 12 in total before the loop starts again.
    /// </summary>
    internal static UnpausedAnimationSegments<AlcoonFireballSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments { get; } = new(
        new Dictionary<AlcoonFireballSegment, AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[]>
        {
            [AlcoonFireballSegment.Spinning] =
            [
                Show(EnemyProjectileFrameId.AlcoonFireballTurned0, 3),
                Show(EnemyProjectileFrameId.AlcoonFireballTurned90, 3),
                Show(EnemyProjectileFrameId.AlcoonFireballTurned180, 3),
                Show(EnemyProjectileFrameId.AlcoonFireballTurned270, 3),
            ],
        });

    /// <summary>
    /// This initializer reads Segments, which works because static initializers in one declaration
    /// run in textual order; placing this property above Segments would make it see null.
    /// </summary>
    internal static IReadOnlyDictionary<AlcoonFireballSegment, Animation<AlcoonFireballSegment>> StartingAt { get; } = new Dictionary<AlcoonFireballSegment, Animation<AlcoonFireballSegment>>
    {
        [AlcoonFireballSegment.Spinning] = Animation<AlcoonFireballSegment>.Looping(
            [Segments.Whole(AlcoonFireballSegment.Spinning)]),
    };

    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Show(EnemyProjectileFrameId frame,
                                                                                                 int                     duration)
            => new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Frame(frame, duration);

    /// <summary>
    /// Declared last, so the catalog is marked only after Segments and StartingAt have both been
    /// built.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(AlcoonFireballAnimations));
}

[StateGraph]
internal sealed partial class AlcoonFireballLaunch
{
    /// <summary>
    /// The vertical velocity is fixed at construction and has no setter, so it cannot change after
    /// the launch object is created.
    /// </summary>
    [StateGraphRestoreOrder(1)]
    internal AlcoonFireballLaunch(SignedEightEight yVelocity) => YVelocity = yVelocity;

    internal SignedEightEight YVelocity { get; }
}
