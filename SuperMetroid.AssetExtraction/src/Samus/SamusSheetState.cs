using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Drawing;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Foundational constants for the imported Samus sheet's palette groups.
/// </summary>
/// <remarks>
/// A palette group is sixteen colours, and every placement addresses its colours as <c>palette × 16 + index</c>, with
/// index 0 the transparent sentinel — so a group's first ink is its number × 16.
/// </remarks>
internal static partial class SamusSheetInks
{
    /// <summary>Every palette group's shape on the sheet: sixteen colours wide, one group's depth per row.</summary>
    internal const int GroupColours = 16;

    /// <summary>Where Samus's body starts.</summary>
    internal const int Suit = 64;

    /// <summary>The arm-cannon grapple flare.</summary>
    internal const int GrappleFlare = 95;

    /// <summary>Where the beam group starts.</summary>
    internal const int Beams = 96;

    /// <summary>Where the suitless family starts.</summary>
    internal const int Suitless = 112;

    /// <summary>Where the visor colour sits within the suit group.</summary>
    internal const int Visor = 68;

    /// <summary>The crystal-flash bubble.</summary>
    internal const int CrystalFlashBubble = 106;

    /// <summary>Where the hyper beam's colour-changing ring sits.</summary>
    internal const int HyperBeamCycle = 97;
}

/// <summary>
/// Everything the Samus sheet is staged from, read off disk — pure values.
/// </summary>
/// <param name="Projectiles">The placed projectile pieces and their palettes, including the beam palette groups.</param>
/// <param name="StandardObjects">The standard-object sprite page.</param>
/// <param name="Palettes">The game's gameplay base palette.</param>
/// <param name="Intro">The intro cinematic artwork, whose sprite colours feed the shade staging.</param>
/// <param name="SamusBody">Samus's body character tables and tile atlases.</param>
/// <param name="DeathTiles">The death sequence's own tile rows.</param>
/// <param name="ArmCannonCover">The arm cannon's own character cover.</param>
/// <param name="ShadeSources">
/// Everything the shade staging needs: the sprite colours, Samus's colour tables, the beam palettes and the death
/// palette.
/// </param>
/// <param name="ShownFrames">
/// The body tile table's shown set, as <see cref="SamusBodyArtworkFiles.Load"/> derives it.
/// </param>
internal sealed partial record SamusSheetInputs(
    ImportProjectileArtwork Projectiles,
    SpriteArtwork StandardObjects,
    GameplayBasePalette Palettes,
    ImportIntroCinematicArtwork Intro,
    SamusBodyCharacterArtwork SamusBody,
    SamusDeathTileAtlas DeathTiles,
    SamusArmCannonCoverCharacters ArmCannonCover,
    SamusShadeSources ShadeSources,
    SamusShownFrames ShownFrames)
{
    /// <summary>
    /// Reads every disk input the sheet stages from, by its directory name under <paramref name="content"/>.
    /// </summary>
    internal static SamusSheetInputs Load(string content)
    {
        // Rejects null, empty or whitespace before any directory name is combined with it.
        ArgumentException.ThrowIfNullOrWhiteSpace(content);
        var extracted = Path.Combine(content, "samus-body");
        // One directory handle serves the body characters, the death palette, the death tiles and
        // the arm-cannon cover.
        var extractedDirectory = ImportDataDirectory.Of(extracted);
        var maps = Path.Combine(content, "maps");
        var projectiles = Path.Combine(content, "projectiles");
        var projectileArtwork = ProjectilePresentationFiles.LoadForImport(
            projectiles,
            ImportDataDirectory.Of(projectiles));
        var gameplayDirectory = Path.Combine(content, "gameplay-palettes");
        var palettes = GameplayBasePaletteFiles.LoadForImport(
            ImportDataDirectory.Of(gameplayDirectory));

        var introDirectory = Path.Combine(content, "intro-cinematic");
        var intro = IntroCinematicArtworkFiles.LoadForImport(
            introDirectory,
            ImportDataDirectory.Of(introDirectory));

        // Samus's colour groups come from the map presentation's own colour tables.
        var mapPresentation = MapPresentationFiles.LoadForImport(maps, ImportDataDirectory.Of(maps));

        var samusColours = mapPresentation.SamusColours;
        // The arguments are positional, so their order must match the SamusShadeSources
        // constructor. The intro's sprite colours are spread into a new collection rather than
        // handing over the intro's own span.
        var shadeSources = new SamusShadeSources(
            palettes.Starting,
            [.. intro.Palette.SpriteColours.AsSpan()],
            samusColours.Suits,
            samusColours.Charge,
            samusColours.HyperBeam,
            samusColours.FullBodyCycles,
            samusColours.Hurt,
            samusColours.Visor,
            projectileArtwork.BeamPalettes,
            samusColours.CrystalFlash,
            projectileArtwork.HyperBeamFxColors,
            SamusDeathPaletteArtworkFiles.LoadForImport(extractedDirectory),
            mapPresentation.RoomPaletteFx);

        // Loaded before the return because the arm-cannon cover is read against this body's
        // ArmCannon table.
        var samusBody = SamusBodyArtworkFiles.LoadCharacters(
            extracted,
            extractedDirectory);
        return new SamusSheetInputs(
            projectileArtwork,
            LoadStandardObjects(content),
            palettes,
            intro,
            samusBody,
            SamusDeathTileArtworkFiles.LoadForImport(extractedDirectory),
            SamusArmCannonArtworkFiles.LoadCoverCharacters(
                samusBody.Body.ArmCannon,
                extractedDirectory),
            shadeSources,
            SamusBodyArtworkFiles.Load(extracted).ShownFrames);
    }

    /// <summary>
    /// The disk read behind <c>StandardObjects</c>: the standard-object sprite page, built from its own data directory.
    /// </summary>
    internal static SpriteArtwork LoadStandardObjects(string content)
    {
        var standardObjects = Path.Combine(content, "standard-objects");
        var artwork = ObjCharacterPage.Create(
            new SpriteArtworkId(SpriteArtworkKind.StandardObjects),
            StandardObjectArtworkFiles.LoadForImport(ImportDataDirectory.Of(standardObjects)).Characters.Span);
        return artwork;
    }

    /// <summary>
    /// The sheet's shades, computed once and cached. Delegated to <see cref="SamusShadeSources.Shades"/>.
    /// </summary>
    internal IReadOnlyList<SheetShade> Shades =>
        field ??= ShadeSources.Shades();

    /// <summary>
    /// Room-load sprite colours with the Varia suit at inks 64–79 (group 4 × 16) and the no-beam
    /// colours from ink 96 (group 6 × 16). The array from RoomLoadSpriteColours is written in place
    /// and returned.
    /// </summary>
    internal RgbColor[] SuitedColours()
    {
        // Indexes 0–15 are all resolved, so the whole group is overwritten, the transparent slot
        // at index 0 included.
        var colours = WithRun(
            RoomLoadSpriteColours(),
            SamusSheetInks.Suit,
            [.. Enumerable.Range(0, SamusSheetInks.GroupColours)
                .Select(colour => ShadeSources.Suits.Resolve(SamusSuit.Varia, colour))]);
        // The suit run ends at ink 79 and the beam run starts at 96, so this write never touches
        // the suit colours.
        return WithBeams(colours, SamusBeamCombination.Power);
    }

    /// <summary>
    /// Writes into the array passed in and returns that same array, so anyone holding it sees the
    /// change.
    /// </summary>
    internal RgbColor[] WithBeams(RgbColor[] colours, SamusBeamCombination combination) =>
        WithRun(
            colours,
            SamusSheetInks.Beams,
            SamusBeamColours.Of(combination, ShadeSources.BeamPalettes));

    internal RgbColor[] RoomLoadSpriteColours() => RoomLoadPalettes.SpriteColours(Palettes);

    /// <summary>
    /// The one place a group's run is written, so both writers share a single copy.
    /// </summary>
    private static RgbColor[] WithRun(RgbColor[] colours, int first, ReadOnlySpan<RgbColor> run)
    {
        // AsSpan throws ArgumentOutOfRangeException when first plus the run's length exceeds the
        // array, so a run never spills past the end. An empty run leaves the array unchanged.
        run.CopyTo(colours.AsSpan(first, run.Length));
        return colours;
    }
}
