/*
 * Holds the Dragon composite's part listing, Body then Wing, and registers it with the state
 * graph. The registration names the DragonPart enum and the EnemyComposite type, then records
 * Listing as a catalog member that is read through a function when needed.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Dragon;

/// <summary>
/// The Dragon composite's authored listing: its body and wing parts.
/// </summary>
internal static partial class DragonPartListingDefinitions
{
    /// <summary>
    /// The parts stay in the order given here: Body first, then Wing.
    /// </summary>
    internal static EnemyComposite<DragonPart> Listing { get; } =
        new([DragonPart.Body, DragonPart.Wing]);

    /// <summary>
    /// The initializer calls StateGraphCatalogInitializations.Mark with this type during the
    /// class's static initialization.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(DragonPartListingDefinitions));

    [SuppressMessage(
        "Maintainability",
        "CA1502:Avoid excessive complexity",
        Justification = "A state-graph catalog registers exactly its " +
            "declared members; its length grows linearly with those members.")]
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(DragonPartListingDefinitions)))
        {
            return;
        }

        __registry.Name(typeof(DragonPartListingDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonPartListingDefinitions"));
        __registry.Enum<DragonPart>(new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonPart"), false);
        EnemyComposite<DragonPart>.__StateRegister(__registry);
        __registry.Enum<DragonPart>(new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonPart"), false);
        EnemyComposite<DragonPart>.__StateRegister(__registry);
        // The catalog has one member, Listing, which is fetched through a function rather than
        // stored as a value.
        __registry.Catalog(typeof(DragonPartListingDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonPartListingDefinitions"), new StateGraphCatalogMember(nameof(Listing), () => Listing));
    }
}
