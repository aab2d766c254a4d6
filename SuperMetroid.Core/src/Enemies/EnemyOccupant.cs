namespace SuperMetroid.Core.Enemies;

/// <summary>
/// What a species' creation hands back for one placed enemy: the running entity, and the main AI
/// the lifecycle runs for it, if any. The initialization hooks are whichever the entity implements.
/// </summary>
internal sealed partial class EnemyOccupant
{
    private EnemyOccupant(IEnemyEntity entity, IEnemyAi? mainAi)
    {
        Entity = Ensure.NotNull(entity);
        MainAi = mainAi;
    }

    internal IEnemyEntity Entity { get; }

    /// <summary>Null for an enemy whose main AI the lifecycle never runs.</summary>
    internal IEnemyAi? MainAi { get; }

    internal IEnemyInitialization? Initialization => Entity as IEnemyInitialization;

    internal IEnemySurroundingsInitialization? SurroundingsInitialization => Entity as IEnemySurroundingsInitialization;

    /// <summary>An entity whose main AI runs on every pass.</summary>
    internal static EnemyOccupant Running<TEntity>(TEntity entity) where TEntity : IEnemyEntity, IEnemyAi =>
        new(entity, entity);

    /// <summary>An entity that only holds its place: it has no main AI.</summary>
    internal static EnemyOccupant PlacedOnly(IEnemyEntity entity) => new(entity, null);

    /// <summary>An entity set up like any other whose main AI is not run.</summary>
    internal static EnemyOccupant WithoutMainAi(IEnemyEntity entity) => new(entity, null);

    /// <summary>An entity whose main AI runs when it has one.</summary>
    internal static EnemyOccupant Of(IEnemyEntity entity) => new(entity, entity as IEnemyAi);
}
