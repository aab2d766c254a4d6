using System.Collections.Frozen;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Provides grouping and aggregation helpers for authored Samus pose semantics.
/// </summary>
internal static partial class SamusPoseTraits
{
    /// <summary>
    /// Gathers every authored membership definition once and materializes lookup tables that make repeated
    /// family and pose queries constant-time after initialization.
    /// </summary>
    private static readonly FrozenDictionary<SamusPoseFamily, FrozenSet<SamusPoseId>> Families =
        SamusPoseFamilyDefinitions.Members.ToFrozenDictionary(entry => entry.Key, entry => entry.Value.ToFrozenSet());

    /// <summary>
    /// Declared after Families, so by textual initializer order the type is marked in the
    /// state-graph catalog only once the family tables have been built.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SamusPoseTraits));

    /// <summary>
    /// Returns the authored semantics for one pose without exposing the backing frozen mapping directly.
    /// </summary>
    /// <param name="pose"> The pose whose authored definition should be returned. </param>
    /// <returns> The immutable definition recorded for <paramref name="pose" />. </returns>
    internal static SamusPoseDefinition Of(SamusPoseId pose)
    {
        return SamusPoseDefinitions.Poses[pose];
    }

    /// <summary>
    /// Determines whether a pose belongs to one named membership group using the frozen lookup tables built at
    /// type initialization.
    /// </summary>
    /// <param name="pose"> The pose being classified. </param>
    /// <param name="family"> The membership family being queried. </param>
    /// <returns> <see langword="true" /> when <paramref name="pose" /> belongs to <paramref name="family" />. </returns>
    internal static bool IsIn(this SamusPoseId pose, SamusPoseFamily family)
    {
        // FrozenDictionary's indexer throws KeyNotFoundException when a family has no entry in
        // SamusPoseFamilyDefinitions.Members; a pose missing from an existing family just yields
        // false.
        return Families[family].Contains(pose);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Everything below depends on Begin accepting the type; when it returns false, nothing is
        // registered.
        if (!__registry.Begin(typeof(SamusPoseTraits)))
        {
            return;
        }

        __registry.Name(typeof(SamusPoseTraits), new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseTraits"));
        __registry.Enum<SamusPoseFamily>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseFamily"), false);
        __registry.Enum<SamusPoseId>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"), false);
        __registry.FrozenSet<SamusPoseId>();
        __registry.FrozenDictionary<SamusPoseFamily, FrozenSet<SamusPoseId>>();
        __registry.Enum<SamusPoseFamily>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseFamily"), false);
        __registry.Enum<SamusPoseId>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"), false);
        __registry.FrozenSet<SamusPoseId>();
        __registry.FrozenDictionary<SamusPoseFamily, FrozenSet<SamusPoseId>>();
        // The member reads Families through a lambda, so the catalog reads the field each time it
        // is asked, not once at registration.
        __registry.Catalog(
            typeof(SamusPoseTraits),
            new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseTraits"),
            new StateGraphCatalogMember[] { new StateGraphCatalogMember("Families", () => Families) });
    }
}
