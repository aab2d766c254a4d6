/*
 * Adapts a Shaktool enemy to the shared enemy interfaces. AI ticks and animation steps go to
 * static ShaktoolBehavior methods, using the course and chain fixed at construction. Touch, shot
 * and bomb reactions switch to species handlers when the occupant's definition, or the selected
 * shot, matches the ShaktoolReactions entries; otherwise they fall back to the base behaviour.
 */
namespace SuperMetroid.Core.Enemies.Shaktool;

internal sealed partial class ShaktoolEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyPrivateShotReaction
{
    private ShaktoolBehavior _species { get; }

    public ShaktoolEntity(
        ShaktoolBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        ShaktoolChain chain,
        IShaktoolCourse course)
        : base(occupant, place, common)
    {
        _species = species;
        Chain = chain;
        Course = course;
    }

    /// <summary>
    /// The same chain instance goes to InitializeShaktool and CourseOf, and is then stored, so the
    /// course and the animation read one shared chain.
    /// </summary>
    internal ShaktoolEntity(
        ShaktoolBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        ShaktoolSpawnSettings settings,
        ShaktoolChain chain)
        : this(species, occupant, place, common,
               chain,
               species.CourseOf(place, ShaktoolBehavior.InitializeShaktool(
                   settings, place, chain), settings.Segment, chain))
    {
    }

    private ShaktoolChain Chain { get; }
    private IShaktoolCourse Course { get; }

    public void RunMainAi(IEnemyAiFrame frame) =>
        ShaktoolBehavior.RunShaktoolMainAi(Course, frame);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        ShaktoolBehavior.AdvanceShaktoolTypedAnimation(Place, Course.State, Chain);

    public override bool ReactsToTouch =>
        Occupant.Definition.Touch == ShaktoolReactions.Touch || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        // Returning here means the base touch handler never runs for a Shaktool touch.
        if (Occupant.Definition.Touch == ShaktoolReactions.Touch)
        {
            _species.ReactToShaktoolTouch(context);
            return;
        }
        base.ReactToTouch(context);
    }

    public override EnemyShotReaction? ShotReaction =>
        Occupant.Definition.Shot == ShaktoolReactions.Shot
            ? _species.ShaktoolShotReaction
            : base.ShotReaction;

    /// <summary>
    /// This checks the context's selected shot, not the occupant definition that ShotReaction
    /// checks.
    /// </summary>
    public override EnemyBombReaction? CommonBombDamageReaction(EnemyBombContext context) =>
        context.SelectedShot == ShaktoolReactions.Shot
            ? _species.ShaktoolBombReaction
            : base.CommonBombDamageReaction(context);

    /// <summary>
    /// Uses reference identity, so only the exact ShaktoolReactions.Shot instance matches.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        ReferenceEquals(reaction, ShaktoolReactions.Shot);
}
