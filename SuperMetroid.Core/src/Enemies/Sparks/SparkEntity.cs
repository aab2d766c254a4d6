/*
 * Binds one Spark enemy to its room. AI and animation calls forward to SparkBehavior with the
 * entity's occupant, settings, place and state. Shot and bomb handling switches to pass-through
 * only when the definition's shot is the exact SparkReactions.Shot instance.
 */
namespace SuperMetroid.Core.Enemies.Sparks;

internal sealed partial class SparkEntity : CommonParticipationEnemyEntity,
    IEnemyAi,
    IEnemyTypedAnimation,
    IEnemyPrivateShotReaction
{
    private readonly SparkBehavior species;
    private readonly SparkEnemyState state;

    public SparkEntity(
        SparkBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        SparkSpawnSettings settings,
        SparkEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        this.state = state;
    }

    /// <summary>
    /// Builds a fresh state through InitializeSpark, whereas the public constructor accepts an
    /// existing state.
    /// </summary>
    internal SparkEntity(
        SparkBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        SparkSpawnSettings settings)
        : this(
            species,
            occupant,
            place,
            common,
            settings,
            SparkBehavior.InitializeSpark(
                settings,
                place))
    {
    }

    internal SparkSpawnSettings Settings { get; }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunSparkMainAi(
            Occupant,
            Settings,
            Place,
            state);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        SparkBehavior.AdvanceSparkTypedAnimation(
            Place,
            state);
    }

    /// <summary>
    /// This is a reference comparison, so an equal but separate reaction object keeps the base
    /// behavior.
    /// </summary>
    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(
            Occupant.Definition.Shot,
            SparkReactions.Shot)
            ? SparkBehavior.PassThroughShot
            : base.ShotReaction;

    public override bool TryReplaceCommonBombDamage(EnemyBombContext context)
    {
        if (!ReferenceEquals(
            context.SelectedShot,
            SparkReactions.Shot))
            return base.TryReplaceCommonBombDamage(context);

        // Returning true reports that the common bomb damage was replaced by the pass-through.
        ProjectilePassThrough.Bomb(context);
        return true;
    }

    /// <summary>
    /// Uses the same identity test as ShotReaction and TryReplaceCommonBombDamage, so all three
    /// agree on which reaction this entity handles itself.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction)
    {
        return ReferenceEquals(
            reaction,
            SparkReactions.Shot);
    }
}
