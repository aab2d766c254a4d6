
namespace SuperMetroid.Core.Hud;

/// <summary>The names for each <see cref="MinimapShade"/>, kept apart from <see cref="MinimapShade"/>
/// itself so what a shade means is not tied to the string pinned to it.</summary>
internal static partial class MinimapShadeKeys
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SuperMetroid.Core.Hud.MinimapShadeKeys))) {
            return;
        }

        __registry.Name(typeof(SuperMetroid.Core.Hud.MinimapShadeKeys), new StateGraphName("SuperMetroid.Core.Hud.MinimapShadeKeys"));
        __registry.Enum<SuperMetroid.Core.Hud.MinimapShade>(new StateGraphName("SuperMetroid.Core.Hud.MinimapShade"));
        InstalledKeys<SuperMetroid.Core.Hud.MinimapShade>.__StateRegister(__registry);
        __registry.Enum<SuperMetroid.Core.Hud.MinimapShade>(new StateGraphName("SuperMetroid.Core.Hud.MinimapShade"));
        InstalledKeys<SuperMetroid.Core.Hud.MinimapShade>.__StateRegister(__registry);
        // Installed is catalogued under the string "Installed", which renaming the property does
        // not change.
        __registry.Catalog(typeof(SuperMetroid.Core.Hud.MinimapShadeKeys), new StateGraphName("SuperMetroid.Core.Hud.MinimapShadeKeys"), new StateGraphCatalogMember("Installed", () => SuperMetroid.Core.Hud.MinimapShadeKeys.Installed));
    }

    /// <summary>The name each <see cref="MinimapShade"/> goes under — one per shade.</summary>
    internal static InstalledKeys<SuperMetroid.Core.Hud.MinimapShade> Installed { get; } = new InstalledKeys<SuperMetroid.Core.Hud.MinimapShade>(new global::System.Collections.Generic.Dictionary<SuperMetroid.Core.Hud.MinimapShade, string>
    {
        // Only shades listed here have a name, so a shade added to MinimapShade needs an entry of
        // its own. Each name is set by its string, not by the enum member's spelling.
        [SuperMetroid.Core.Hud.MinimapShade.Unexplored] = "Unexplored",
        [SuperMetroid.Core.Hud.MinimapShade.Explored] = "Explored",
        [SuperMetroid.Core.Hud.MinimapShade.SamusLocation] = "SamusLocation"
    });

    /// <summary>
    /// Static initializers run in file order, so this runs after Installed is built.
    /// </summary>
    internal static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SuperMetroid.Core.Hud.MinimapShadeKeys));
}
