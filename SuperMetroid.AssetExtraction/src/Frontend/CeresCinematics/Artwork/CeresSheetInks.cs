using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;

/// <summary>
/// The 16-colour palette sets the Ceres screens draw with, one per sprite
/// colouring, and the ink runs their colour effects re-colour.
/// </summary>
internal static partial class CeresSheetInks
{
    /// <summary>The graphics sets' sprite palettes, in palette-index order.</summary>
    private static readonly IReadOnlyList<CeresSpriteColouring> ColouringOrder =
    [
        CeresSpriteColouring.Engine,
        CeresSpriteColouring.Station,
        CeresSpriteColouring.Zebes,
        CeresSpriteColouring.TitleFade,
        CeresSpriteColouring.EscapeStatus,
    ];

    /// <summary>Colours in one SNES palette.</summary>
    internal const int SetColours = 16;

    /// <summary>A palette set's index (0-4).</summary>
    private static readonly Dictionary<CeresSpriteColouring, int> Sets = ColouringOrder
        .Select((colouring, set) => (colouring, set))
        .ToDictionary(pair => pair.colouring, pair => pair.set);

    /// <summary>The engine tilemap ink: set 5, colour 15.</summary>
    internal const int EngineFirst = 5 * SetColours + 15;

    /// <summary>The end of the engine tilemap ink run.</summary>
    internal const int EngineEnd = EngineFirst + 1;

    /// <summary>The colour a set's navigation-light run starts at.</summary>
    private const int NavigationLightsColour = 13;

    /// <summary>The set the floor's navigation lights are drawn in.</summary>
    private const int NavigationLightsBackgroundSet = 6;

    /// <summary>The colour the title fade's run starts at.</summary>
    private const int ZebesTitleFadeColour = 1;

    /// <summary>The CGRAM set a palette set's frames index into.</summary>
    internal static int SpriteSet(CeresSpriteColouring colouring)
    {
        // Only the five colourings in ColouringOrder map to a set; any other value throws rather
        // than indexing a wrong palette.
        if (!Sets.TryGetValue(colouring, out int set))
            throw new ArgumentOutOfRangeException(nameof(colouring), colouring, "Not a Ceres actor colouring.");

        // The index is the colouring's position in ColouringOrder, so reordering that list moves
        // every sprite run's start (set × 16) and the slices DrawnShades takes. Background sets 5
        // and 6 are named by constants and never come through this lookup.
        return set;
    }

    /// <summary>The station and status screens' engine ink run.</summary>
    internal static IReadOnlyList<SheetShade> EngineShades(IPaletteFxColorSource colours) =>
        PaletteFxScreenShades.Of([ColourEffectId.CutsceneGunshipEngineFlicker], ColourEffectColours.CutsceneGunshipEngine, new InkRange(EngineFirst, EngineEnd), Ensure.NotNull(colours, nameof(colours)));

    /// <summary>The ship and map rooms' navigation lights, drawn in set 6.</summary>
    internal static IReadOnlyList<SheetShade> FloorNavigationLightShades(IPaletteFxColorSource colours) =>
        PaletteFxScreenShades.Of([ColourEffectId.CutsceneCeresNavigationLightsBackground], ColourEffectColours.CeresNavigationLightsBackground, RunToSetEnd(NavigationLightsBackgroundSet, NavigationLightsColour), Ensure.NotNull(colours, nameof(colours)));

    /// <summary>The station screen's navigation lights, in the station set.</summary>
    internal static IReadOnlyList<SheetShade> StationNavigationLightShades(IPaletteFxColorSource colours) =>
        PaletteFxScreenShades.Of([ColourEffectId.CutsceneCeresNavigationLightsSprite], ColourEffectColours.CeresNavigationLightsSprite, RunToSetEnd(SpriteSet(CeresSpriteColouring.Station), NavigationLightsColour), Ensure.NotNull(colours, nameof(colours)));

    /// <summary>The title page's fade ephemerals and screen, in the title fade set.</summary>
    internal static IReadOnlyList<SheetShade> ZebesTitleFadeShades(IPaletteFxColorSource colours) =>
        PaletteFxScreenShades.Of(
            [ColourEffectId.FadeInPlanetZebesText, ColourEffectId.FadeOutPlanetZebesText], ColourEffectColours.PlanetZebesText,
            RunToSetEnd(SpriteSet(CeresSpriteColouring.TitleFade), ZebesTitleFadeColour), Ensure.NotNull(colours, nameof(colours)));

    /// <summary>The run from a palette colour to the end of its palette.</summary>
    private static InkRange RunToSetEnd(int set, int colour) =>
        new(set * SetColours + colour, (set + 1) * SetColours);

    /// <summary>Every set's inks as drawn, from the sprite palettes.</summary>
    internal static IReadOnlyList<SheetShade> DrawnShades(RgbColor[] sprites)
    {
        // Checked first so a null array fails here with the argument name, not inside the slicing
        // below.
        Ensure.NotNull(sprites, "sprites");
        var result = new List<SheetShade>();
        // Each colouring reads its 16 colours from its set's slot, in ColouringOrder. Zebes is set
        // 2, so colours 32 to 47. AsSpan throws if sprites holds fewer than 80 colours (five sets
        // of 16).
        result.AddRange(ColouringOrder.Select(colouring => SheetShade.DrawnRun(
            CeresShades.Drawn(colouring), SpriteSet(colouring) * SetColours,
            sprites.AsSpan(SpriteSet(colouring) * SetColours, SetColours), SpriteSet(colouring))));
        // Wrapped read-only so callers cannot add to or reorder the runs through the returned
        // list.
        return result.AsReadOnly();
    }
}
