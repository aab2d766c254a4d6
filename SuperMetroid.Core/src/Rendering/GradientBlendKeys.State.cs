/*
 * Maps the two GradientBlend values to fixed text names through an InstalledKeys table, and
 * registers that table with the state graph as a catalog member named Installed. Once registration
 * is guarded by Begin, it names the class, registers the enum and the InstalledKeys type, and
 * lists Installed, which is read through a static lambda when the catalog needs it.
 */
using System;
using System.Collections.Generic;

namespace SuperMetroid.Core.Rendering;

internal static partial class GradientBlendKeys
{
    /// <summary>
    /// Two entries; each key's name is the same text as its enum member.
    /// </summary>
    internal static InstalledKeys<GradientBlend> Installed { get; } = new InstalledKeys<GradientBlend>(new Dictionary<GradientBlend, string>
    {
        [GradientBlend.DarkensFloorAndBackdrop] = "DarkensFloorAndBackdrop",
        [GradientBlend.BrightensFloorBackdropAndSprites] = "BrightensFloorBackdropAndSprites"
    });

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rendering.GradientBlendKeys)))
        {
            return;
        }

        __registry.Name(typeof(global::SuperMetroid.Core.Rendering.GradientBlendKeys), new StateGraphName("SuperMetroid.Core.Rendering.GradientBlendKeys", Array.Empty<Type>()));
        __registry.Enum<global::SuperMetroid.Core.Rendering.GradientBlend>(new StateGraphName("SuperMetroid.Core.Rendering.GradientBlend", Array.Empty<Type>()), false);
        global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Rendering.GradientBlend>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Rendering.GradientBlend>(new StateGraphName("SuperMetroid.Core.Rendering.GradientBlend", Array.Empty<Type>()), false);
        global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Rendering.GradientBlend>.__StateRegister(__registry);
        __registry.Catalog(typeof(global::SuperMetroid.Core.Rendering.GradientBlendKeys), new StateGraphName("SuperMetroid.Core.Rendering.GradientBlendKeys", Array.Empty<Type>()),
        [
            new StateGraphCatalogMember("Installed", static () => global::SuperMetroid.Core.Rendering.GradientBlendKeys.Installed)
        ]);
    }

    /// <summary>
    /// Its initializer calls Mark for this class when the class's static fields are initialized;
    /// the stored bool itself is not read here.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Rendering.GradientBlendKeys));
}
