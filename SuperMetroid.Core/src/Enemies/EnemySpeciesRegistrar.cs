using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The writing side of the enemy registry: collects, while a room's registry is built, which factory claims
/// each enemy definition and how each placed definition is bound.
/// </summary>
internal sealed partial class EnemySpeciesRegistrar : IStateGraphNode
{
    public EnemySpeciesRegistrar() { }

    /// <summary>The binding each placed enemy definition is built with.</summary>
    internal Dictionary<EnemyDefinitionId, IEnemyEntryBinding> Placed { get; } = [];

    /// <summary>The factory that claimed each enemy definition, so a second claim can name the first.</summary>
    internal Dictionary<EnemyDefinitionId, string> Owners { get; } = [];

    /// <summary>
    /// Add sets this before each factory offers, and Own records whatever it holds when a claim is
    /// made.
    /// </summary>
    private string _offering = string.Empty;

    internal void Add(IEnemyEntityFactory factory)
    {
        _offering = Ensure.NotNull(factory).GetType().Name;
        // Every claim made during this call is charged to the name set just above.
        factory.OfferCreations(this);
    }

    /// <summary>Asked by a factory for each species whose definitions it places.</summary>
    internal void Spawns<TSettings>(IReadOnlyList<EnemyDefinitionId> definitions, EnemySpawnCreation<TSettings> create)
        where TSettings : EnemySpawnSettings
    {
        Place(definitions, new MethodSpawnCreation<TSettings>(create));
    }

    /// <summary>Asked by a factory that builds from an instance, which names its own definitions.</summary>
    /// <summary>As the generic form, for creations taking the common settings, which a method group can't infer.</summary>
    internal void Spawns(IReadOnlyList<EnemyDefinitionId> definitions, EnemySpawnCreation<EnemySpawnSettings> create) =>
        Spawns<EnemySpawnSettings>(definitions, create);

    internal void Spawns<TSettings>(IEnemySpawnFactory<TSettings> factory)
        where TSettings : EnemySpawnSettings
    {
        Place(Ensure.NotNull(factory).Definitions, new FactorySpawnCreation<TSettings>(factory));
    }

    /// <summary>As Spawns, for a species built through a loaded creation.</summary>
    internal void Loads<TSettings>(IReadOnlyList<EnemyDefinitionId> definitions, EnemyLoadedCreation<TSettings> create)
        where TSettings : EnemySpawnSettings
    {
        Place(definitions, new MethodLoadedCreation<TSettings>(create));
    }

    /// <summary>As Loads, asked by a factory instance that names its own definitions.</summary>
    internal void Loads<TSettings>(IEnemyLoadedFactory<TSettings> factory)
        where TSettings : EnemySpawnSettings
    {
        Place(Ensure.NotNull(factory).Definitions, new FactoryLoadedCreation<TSettings>(factory));
    }

    /// <summary>Claims definitions without placing them, for a factory that binds none itself.</summary>
    internal void Joins(params IReadOnlyList<EnemyDefinitionId> definitions)
    {
        // Claiming without placing means these definitions pass the duplicate and unclaimed checks
        // but get no entry in Placed. Bind then finds nothing for them unless a part offers one.
        foreach (var definition in Ensure.NotNull(definitions))
        {
            Own(definition);
        }
    }

    private void Place(IReadOnlyList<EnemyDefinitionId> definitions, IEnemyEntryBinding bind)
    {
        foreach (var definition in Ensure.NotNull(definitions))
        {
            Own(definition);
            // Own runs first, so a second claim throws its own message before Add could fail on
            // the duplicate key. Definitions earlier in the list stay claimed when a later one
            // throws.
            Placed.Add(definition, bind);
        }
    }

    private void Own(EnemyDefinitionId definition)
    {
        // TryAdd keeps the first owner, so the message names both. A definition repeated within
        // one factory's list also throws and names that factory twice.
        if (!Owners.TryAdd(definition, _offering))
        {
            throw new System.InvalidOperationException(
                $"Enemy definition {definition} has two factories: {Owners[definition]} and {_offering}.");
        }
    }
}

/// <summary>
/// How a species builds each placed instance of an enemy definition it offers.
/// </summary>
internal interface IEnemyEntryBinding
{
    PopulationEnemySpawn Bind(RoomEnemyPlacement placement);

    /// <summary>The data defect of a placement whose settings are not the ones its binding takes.</summary>
    internal static InvalidDataException Mismatch<TSettings>(RoomEnemyPlacement placement) =>
        new($"Enemy {placement.DefinitionId} is placed with {placement.SpawnSettings.GetType().Name}, but its species builds it from {typeof(TSettings).Name}.");
}
