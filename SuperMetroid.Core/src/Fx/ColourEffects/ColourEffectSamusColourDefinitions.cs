/*
 * Holds a fixed set of three colour effect values and registers this class with a state graph
 * registry, which exposes that set as a catalog member named "SuitColours". Registration names the
 * class, records the enum and immutable-set types (each twice), then adds the catalog entry.
 */
using System;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Fx.ColourEffects;

internal static partial class ColourEffectSamusColourDefinitions
{
    private static readonly bool __StateCatalogInitialized;

    #region State Graph Registration
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing is recorded for this class.
        if (!__registry.Begin(typeof(ColourEffectSamusColourDefinitions))) return;
        __registry.Name(typeof(ColourEffectSamusColourDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectSamusColourDefinitions"));
        __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours"), false);
        __registry.ImmutableHashSet<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>();
        __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours"), false);
        __registry.ImmutableHashSet<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>();
        // The member is a lambda, so the set is read whenever the registry invokes it, not at
        // registration.
        __registry.Catalog(typeof(ColourEffectSamusColourDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectSamusColourDefinitions"),
            new global::SuperMetroid.Core.StateGraphCatalogMember("SuitColours", () => global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectSamusColourDefinitions.SuitColours));
    }
    #endregion

    /// <summary>
    /// Built once during type initialisation and immutable, so every reader sees the same three
    /// values.
    /// </summary>
    internal static ImmutableHashSet<ColourEffectColours> SuitColours { get; } = ImmutableHashSet.Create(
        ColourEffectColours.HyperBeam,
        ColourEffectColours.SamusLoadingSuit,
        ColourEffectColours.HeatSuitGlow);
}
