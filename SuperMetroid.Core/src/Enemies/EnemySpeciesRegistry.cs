using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// From an enemy definition to the species that builds each placed instance of it, made once from the
/// factories, with offers from other parts taking precedence.
/// </summary>
internal sealed partial class EnemySpeciesRegistry : IStateGraphNode
{
    private readonly Dictionary<EnemyDefinitionId, IEnemyEntryBinding> _placed;
    private readonly EnemyPartOffers _offers;

    private EnemySpeciesRegistry(
        EnemyCommonParticipation common,
        EnemySpeciesRegistrar registrar,
        EnemyPartOffers offers)
    {
        Common = Ensure.NotNull(common);
        // The registrar's dictionary is kept, not copied. ForRoom creates that registrar locally
        // and only hands it here, so nothing else adds to it.
        _placed = registrar.Placed;
        _offers = Ensure.NotNull(offers);
    }

    /// <summary>The participation shared by every species in the room.</summary>
    internal EnemyCommonParticipation Common { get; }

    /// <summary>
    /// The registry for one room. A factory claiming a definition without scenery, or a bindable definition
    /// that no factory claims, is rejected.
    /// </summary>
    internal static EnemySpeciesRegistry ForRoom(
        EnemyCommonParticipation common,
        IEnumerable<IEnemyEntityFactory> factories,
        IReadOnlyCollection<EnemyDefinitionId> withoutScenery,
        EnemyPartOffers offers)
    {
        // Checked up front because the loop and the catalog query below both read it.
        Ensure.NotNull(withoutScenery);
        var registrar = new EnemySpeciesRegistrar();

        // Every factory must offer before the checks below, which need the complete set of owners.
        foreach (var factory in Ensure.NotNull(factories))
        {
            registrar.Add(factory);
        }

        foreach (var definition in withoutScenery)
        {
            // Claims from Joins count here too, so a definition without scenery may not be claimed
            // even without a binding.
            if (registrar.Owners.ContainsKey(definition))
            {
                throw new InvalidOperationException(
                    $"Enemy definition {definition} has a factory although the room's scenery builds none.");
            }
        }

        // Every catalog definition must be claimed unless it is listed as without scenery. For
        // example, with catalog A, B, C, withoutScenery {C} and owners {A}, unclaimed is [B] and
        // the message ends "no factory: B.".
        var unclaimed = RoomEnemyDefinitionCatalog.Definitions
            .Select(entry => entry.Id)
            .Where(definition =>
                !registrar.Owners.ContainsKey(definition)
                && !withoutScenery.Contains(definition))
            .ToList();

        if (unclaimed.Count > 0)
        {
            throw new InvalidOperationException(
                "Bindable enemy definitions have no factory: " + string.Join(", ", unclaimed) + ".");
        }

        return new EnemySpeciesRegistry(common, registrar, offers);
    }

    /// <summary>A live enemy placed in this room, bound by whoever places its definition.</summary>
    internal PopulationEnemySpawn Bind(RoomEnemyPlacement placement)
    {
        // An offer from a part outranks the species.
        if (_offers.TryBind(Ensure.NotNull(placement), out var offered))
        {
            return offered;
        }

        // Reached by definitions that no factory placed, including those only claimed through
        // Joins, when no part offered a binding.
        if (!_placed.TryGetValue(placement.DefinitionId, out var entry))
        {
            throw new InvalidDataException(
                $"No species in this room places enemy {placement.DefinitionId} from its population, and no part " +
                "placed before it offered one.");
        }

        return entry.Bind(placement);
    }
}

/// <summary>Where an enemy is drawn relative to Samus and the other layers.</summary>
public enum EnemyStacking
{
    /// <summary>In front of everything.</summary>
    Frontmost,
    /// <summary>In front of Samus.</summary>
    InFrontOfSamus,
    /// <summary>Just behind Samus.</summary>
    JustBehindSamus,
    /// <summary>Behind Samus.</summary>
    BehindSamus,
    /// <summary>Far behind Samus.</summary>
    FarBehindSamus,
    /// <summary>Behind everything.</summary>
    Rearmost,
}

/// <summary>The order of the enemy stacking layers.</summary>
internal static partial class EnemyStackingOrder
{
    /// <summary>Every stacking layer, from front to back.</summary>
    internal static IReadOnlyList<EnemyStacking> FrontToBack { get; } =
        Ensure.EveryMemberOnce(
        [
            EnemyStacking.Frontmost,
            EnemyStacking.InFrontOfSamus,
            EnemyStacking.JustBehindSamus,
            EnemyStacking.BehindSamus,
            EnemyStacking.FarBehindSamus,
            EnemyStacking.Rearmost,
        ]);

    /// <summary>The stacking layers drawn in front of Samus.</summary>
    internal static IReadOnlySet<EnemyStacking> InFrontOfSamus { get; } =
        new HashSet<EnemyStacking>
        {
            EnemyStacking.Frontmost,
            EnemyStacking.InFrontOfSamus,
        };
}
