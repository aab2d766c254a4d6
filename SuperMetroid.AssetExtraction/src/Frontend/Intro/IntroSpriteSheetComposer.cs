using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Cinematics;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Intro;

/// <summary>
/// The opening's and Ceres scenes' sprite sheets: each family's poses, named
/// <c>{Family}.{Pose}</c> as <see cref="CinematicSpriteSheet"/> draws them, with their colours and shades.
/// </summary>
internal static partial class IntroSpriteSheetComposer
{
    /// <summary>The object selection the cinematics draw with, as the other screens do.</summary>
    private const int ObjectSelection = 3;

    private static ScreenObjectSizes Sizes => ObjectSelectionCodec.Sizes(ObjectSelection);

    /// <summary>The families the opening's scenes draw from the intro sheet.</summary>
    private static readonly CinematicSpriteFamily[] IntroFamilies =
    [
        CinematicSpriteFamily.IntroCaret,
        CinematicSpriteFamily.IntroNextPageArrow,
        CinematicSpriteFamily.IntroMotherBrain,
        CinematicSpriteFamily.IntroMotherBrainExplosion,
        CinematicSpriteFamily.IntroRinka,
        CinematicSpriteFamily.IntroEggEffect,
        CinematicSpriteFamily.IntroDiscoveryActor,
        CinematicSpriteFamily.IntroScientist,
    ];

    /// <summary>The opening's sheet: every pose of its families on the intro's object page.</summary>
    internal static SpriteSheetSources Sources(ImportIntroCinematicArtwork intro)
    {
        Ensure.NotNull(intro);
        SpriteArtwork characters = IntroObjectPage.Of(intro);
        RgbColor[] colours = [.. intro.Palette.SpriteColours];
        // Each part keeps its own spritemap palette.
        List<SheetFrameSource> frames = [.. IntroFamilies.SelectMany(family =>
            Ordered(intro.SpritesOf(family).Frames)
                .Select(pair => Frame(family, pair.Key, pair.Value, characters, null)))];
        return new SpriteSheetSources(frames, colours, Sizes) { Shades = IntroSheetShades.Sprites(colours) };
    }

    internal static IEnumerable<string> FrameNames() =>
        IntroFamilies.SelectMany(family => CinematicSpritePoses.Of(family)
            .OrderBy(CinematicSpritemapSources.CartridgeOrder)
            .Select(pose => CinematicSpriteSheet.FrameName(family, pose)));

    /// <summary>The flight's sheet: the poses its actors show, in their colourings' sets.</summary>
    internal static SpriteSheetSources CeresFlightSources(CeresFlightCharacters flight, CeresFlightPalette palette, IPaletteFxColorSource paletteFx)
    {
        Ensure.NotNull(flight);
        Ensure.NotNull(palette);
        RgbColor[] colours = [.. palette.SpriteColours];
        return Ceres([flight.Sprites], CeresSceneActors.Flight(), Page(SpriteArtworkKind.CeresFlightObjects, flight.ObjectCharacters), colours,
            [.. CeresSheetInks.DrawnShades(colours), .. CeresSheetInks.EngineShades(paletteFx), .. CeresSheetInks.StationNavigationLightShades(paletteFx)]);
    }

    internal static IEnumerable<string> CeresFlightFrameNames() =>
        CeresNames(CinematicSpriteFamily.CeresFlight, CeresSceneActors.Flight());

    /// <summary>
    /// The destruction's sheet, drawn from the flight's object characters and colours: its own
    /// family's poses, then the flight family's poses it shows (the asteroids and the vortex).
    /// </summary>
    internal static SpriteSheetSources CeresDestructionSources(ImportIntroCinematicArtwork intro)
    {
        Ensure.NotNull(intro);
        RgbColor[] colours = [.. intro.FlightPalette.SpriteColours];
        return Ceres([intro.Sprites.CeresDestruction, intro.FlightCharacters.Sprites], CeresSceneActors.Destruction(),
            Page(SpriteArtworkKind.CeresDestructionObjects, intro.FlightCharacters.ObjectCharacters), colours, CeresSheetInks.DrawnShades(colours));
    }

    internal static IEnumerable<string> CeresDestructionFrameNames() =>
        CeresNames(CinematicSpriteFamily.CeresDestruction, CeresSceneActors.Destruction())
            .Concat(CeresNames(CinematicSpriteFamily.CeresFlight, CeresSceneActors.Destruction()));

    /// <summary>The Zebes reveal's sheet: the destruction family's poses the reveal shows, with the title fade.</summary>
    internal static SpriteSheetSources ZebesRevealSources(ImportIntroCinematicArtwork intro, IPaletteFxColorSource paletteFx)
    {
        Ensure.NotNull(intro);
        RgbColor[] colours = [.. intro.FlightPalette.SpriteColours];
        return Ceres([intro.Sprites.CeresDestruction], CeresSceneActors.ZebesReveal(),
            Page(SpriteArtworkKind.CeresDestructionObjects, intro.FlightCharacters.ObjectCharacters), colours,
            [.. CeresSheetInks.DrawnShades(colours), .. CeresSheetInks.ZebesTitleFadeShades(paletteFx)]);
    }

    internal static IEnumerable<string> ZebesRevealFrameNames() =>
        CeresNames(CinematicSpriteFamily.CeresDestruction, CeresSceneActors.ZebesReveal());

    /// <summary>
    /// The poses of <paramref name="families"/> a Ceres scene shows, family by family, each in its
    /// colouring's set; the scene's poses of other families are drawn from other sheets.
    /// </summary>
    private static SpriteSheetSources Ceres(ICinematicSpriteFrames[] families, Dictionary<CinematicSpritePose, CeresSpriteColouring> shown,
        SpriteArtwork characters, RgbColor[] colours, IReadOnlyList<SheetShade> shades)
    {
        List<SheetFrameSource> frames = [.. families.SelectMany(family => Ordered(family.Frames)
            .Where(pair => shown.ContainsKey(pair.Key))
            .Select(pair => Frame(family.Family, pair.Key, pair.Value, characters, CeresSheetInks.SpriteSet(shown[pair.Key]))))];
        return new SpriteSheetSources(frames, colours, Sizes) { Shades = shades };
    }

    private static IEnumerable<string> CeresNames(CinematicSpriteFamily family, Dictionary<CinematicSpritePose, CeresSpriteColouring> shown) =>
        CinematicSpritePoses.Of(family).Where(shown.ContainsKey)
            .OrderBy(CinematicSpritemapSources.CartridgeOrder)
            .Select(pose => CinematicSpriteSheet.FrameName(family, pose));

    /// <summary>A family's frames in the cartridge's own order, the order the frame names list them in.</summary>
    private static IEnumerable<KeyValuePair<CinematicSpritePose, SpriteComposition>> Ordered(IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames) =>
        frames.OrderBy(pair => CinematicSpritemapSources.CartridgeOrder(pair.Key));

    private static SheetFrameSource Frame(CinematicSpriteFamily family, CinematicSpritePose pose, SpriteComposition picture, SpriteArtwork characters, int? palette)
    {
        string name = CinematicSpriteSheet.FrameName(family, pose);
        return new SheetFrameSource(name, picture.ToFrame(name, 0, Sizes), characters, palette);
    }

    /// <summary>An OBJ page of <paramref name="characters"/>; characters beyond one page are not reached.</summary>
    private static SpriteArtwork Page(SpriteArtworkKind kind, ReadOnlyMemory<byte> characters) =>
        ObjCharacterPage.Create(new SpriteArtworkId(kind),
            characters.Span[..Math.Min(characters.Length, ObjCharacterPage.Characters * SpriteArtwork.CharacterByteCount)]);
}
