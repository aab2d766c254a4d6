using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Dragon;

/// <summary>
/// The declared reaction contracts of the Dragon encounter. <see cref="Shot"/>
/// is the boss's beam-damageable contract; the part entities declare it too,
/// carrying a hit on to their follow-up place.
/// </summary>
internal static partial class DragonReactions
{
    /// <summary>
    /// Part entities match this exact instance by reference, so the contract must remain this
    /// single static.
    /// </summary>
    internal static EnemyReaction Touch { get; } =
        EnemyReaction.OfSpecies("Dragon.Touch");

    /// <summary>
    /// The same identity rule applies: part entities select the Dragon path only for this
    /// property's instance.
    /// </summary>
    internal static EnemyReaction Shot { get; } =
        EnemyReaction.OfSpecies("Dragon.Shot");

    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(DragonReactions));

    [SuppressMessage(
        "Maintainability",
        "CA1502:Avoid excessive complexity",
        Justification = "A state-graph catalog registers exactly its " +
            "declared members; its length grows linearly with those members.")]
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(DragonReactions)))
        {
            return;
        }

        __registry.Name(typeof(DragonReactions), new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonReactions"));
        __registry.Catalog(typeof(DragonReactions), new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonReactions"), new StateGraphCatalogMember(nameof(Shot), () => Shot), new StateGraphCatalogMember(nameof(Touch), () => Touch));
    }
}
