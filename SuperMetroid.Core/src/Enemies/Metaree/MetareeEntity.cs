/*
 * Links one placed Metaree to its species behavior by passing AI frames and animation cues,
 * together with this entity's state object, to the behavior's methods. Shot and bomb handling
 * switch to Metaree-specific reactions only when the relevant shot is the shared Metaree shot
 * reaction. Otherwise the base class's reactions apply. The specific reactions are built on first
 * use and then cached.
 */
namespace SuperMetroid.Core.Enemies.Metaree;

[StateGraph(restorePublicConstructor: false)]
internal sealed partial class MetareeEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation,
    IEnemyPrivateShotReaction
{
    [StateGraph(Order: 1)] private MetareeBehavior species;
    [StateGraph(Order: 1)] private readonly MetareeEnemyState state;
    private EnemyShotReaction? shotReaction;
    private EnemyBombReaction? bombReaction;

    public MetareeEntity(MetareeBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common)
        : base(occupant, place, common)
    {
        this.species = species;
        state = MetareeBehavior.InitializeMetaree();
    }

    /// <summary>
    /// Each reaction is created once, on first access, and reused for the rest of the entity's
    /// lifetime.
    /// </summary>
    private EnemyShotReaction OwnShot => shotReaction ??= MetareeBehavior.MetareeShotReaction(this);
    private EnemyBombReaction OwnBomb => bombReaction ??= MetareeBehavior.MetareeBombReaction(this);

    [StateGraph]
    internal void SpawnDebris(EnemyShotHitContext context)
        => species.SpawnMetareeDebris(Occupant, Ensure.NotNull(context).Enemy);

    [StateGraph]
    internal void SpawnDebris(EnemyBombHitContext context)
    {
        // A bomb hit spawns debris only if it left the enemy at zero health, while the shot
        // overload above spawns debris on every hit.
        if (Ensure.NotNull(context).Enemy.Health != 0)
        {
            return;
        }

        species.SpawnMetareeDebris(Occupant, context.Enemy);
    }

    public void RunMainAi(IEnemyAiFrame frame)
        => species.RunMetareeMainAi(Occupant, Place, state, frame);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
        => MetareeBehavior.AdvanceMetareeTypedAnimation(Place, state);

    /// <summary>
    /// The comparison is by reference, so only the exact MetareeReactions.Shot instance selects
    /// this entity's own reaction.
    /// </summary>
    public override EnemyShotReaction ShotReaction
        => ReferenceEquals(Occupant.Definition.Shot, MetareeReactions.Shot) ? OwnShot : base.ShotReaction;

    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context)
        => ReferenceEquals(context.SelectedShot, MetareeReactions.Shot) ? OwnBomb : base.CommonBombDamageReaction(context);

    public bool OwnsPrivateShotReaction(EnemyReaction reaction)
        => ReferenceEquals(reaction, MetareeReactions.Shot);
}
