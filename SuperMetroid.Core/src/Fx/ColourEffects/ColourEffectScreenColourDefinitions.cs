/*
 * Holds FrontendScreenGroups, an unordered set of 20 ColourEffectColours members, and registers
 * the class, its enum, the set type and a catalog entry with the state graph.
 */
using System;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>
/// Frontend screen colour groups as a set. Being an ImmutableHashSet, it collapses duplicates and
/// keeps no order, so position means nothing here.
/// </summary>
internal static partial class ColourEffectScreenColourDefinitions
{
    /// <summary>
    /// There is no initializer, so this declaration makes no StateGraphCatalogInitializations.Mark
    /// call.
    /// </summary>
    private static readonly bool __StateCatalogInitialized;

    #region State Graph Registration
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, registration ends before the name or catalog entry is added.
        if (!__registry.Begin(typeof(ColourEffectScreenColourDefinitions))) return;
        __registry.Name(typeof(ColourEffectScreenColourDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectScreenColourDefinitions"));
        // The enum is registered before the ImmutableHashSet type over it, and the pair then
        // repeats.
        __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours"), false);
        // Only the closed type ImmutableHashSet<ColourEffectColours> is passed, which is the
        // declared type of FrontendScreenGroups.
        __registry.ImmutableHashSet<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>();
        __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours"), false);
        __registry.ImmutableHashSet<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>();
        // FrontendScreenGroups is read through a lambda, so its value is taken when the catalog
        // reads it.
        __registry.Catalog(typeof(ColourEffectScreenColourDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectScreenColourDefinitions"),
            new global::SuperMetroid.Core.StateGraphCatalogMember("FrontendScreenGroups", () => global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectScreenColourDefinitions.FrontendScreenGroups));
    }
    #endregion

    /// <summary>
    /// Duplicate arguments would collapse silently, and enumeration order is not the order written.
    /// GunshipGlow sits in Groups between OldMotherBrainBackgroundLights and
    /// ZoomedOutExplodingZebes, yet it is not in this set.
    /// </summary>
    internal static ImmutableHashSet<ColourEffectColours> FrontendScreenGroups { get; } = ImmutableHashSet.Create(
        ColourEffectColours.TitleLogo,
        ColourEffectColours.NintendoCopyright,
        ColourEffectColours.BabyMetroidTubeLight,
        ColourEffectColours.TitleScreenDisplays,
        ColourEffectColours.CutsceneGunshipEngine,
        ColourEffectColours.CeresNavigationLightsSprite,
        ColourEffectColours.CeresNavigationLightsBackground,
        ColourEffectColours.PlanetZebesText,
        ColourEffectColours.OldMotherBrainBackgroundLights,
        ColourEffectColours.ZoomedOutExplodingZebes,
        ColourEffectColours.WideZebesExplosionForeground,
        ColourEffectColours.WideZebesExplosionBackground,
        ColourEffectColours.ZebesExplosionFinale,
        ColourEffectColours.SpaceDuringZebesExplosion,
        ColourEffectColours.ZebesPlanetAfterglow,
        ColourEffectColours.ExplodingZebesLava,
        ColourEffectColours.ExplodingZebesCrust,
        ColourEffectColours.ExplodingZebesGreyClouds,
        ColourEffectColours.GunshipEmergingFromExplosion,
        ColourEffectColours.PostCreditsSuperMetroidIcon);
}
