/*
 * Checks and gathers the artwork the opening cinematic needs from separately imported scene parts,
 * sprites, layouts, character sets and palettes. The constructor copies the four ordered
 * background tilemap pages into one contiguous buffer and copies the portrait and
 * initial-narration pages into their own arrays. It null-checks the remaining layouts and atlases
 * and then exposes everything through read-only properties. SpritesOf maps a sprite family to its
 * frames, reading from Sprites or, for the flight animation, from FlightCharacters.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Rooms.Artwork;

public sealed partial class ImportIntroCinematicArtwork : IntroCinematicSourceArtwork
{
    /// <summary>
    /// One 32x32 tilemap page holds 1024 cells, and every page checked here must hold exactly that
    /// many tiles.
    /// </summary>
    private const int PageCells = 32 * 32;
    /// <summary>
    /// The four background pages sit back to back, so page n covers cells n*1024 through
    /// n*1024+1023, giving 4096 cells in all.
    /// </summary>
    private readonly BackgroundTile[] backgroundPages;
    private readonly BackgroundTile[] portrait;
    private readonly BackgroundTile[] initialNarration;

    /// <summary>
    /// The base receives a copy of parts whose CeresFlight is replaced by characters.CeresFlight,
    /// and characters is null-checked there before the body runs. The constructor throws
    /// InvalidDataException when the page count is not four, when a background page is null, or
    /// when any page is not 1024 tiles.
    /// </summary>
    public ImportIntroCinematicArtwork(
        IntroCinematicSceneParts parts,
        IntroCinematicSprites sprites,
        IntroCinematicLayouts layouts,
        IntroCinematicCharacters characters,
        IntroCinematicPalette palette,
        CeresFlightPalette flightPalette)
        : base(Ensure.NotNull(parts, nameof(parts)) with
        {
            CeresFlight = Ensure.NotNull(characters, nameof(characters)).CeresFlight,
        })
    {
        Sprites = Ensure.NotNull(sprites, nameof(sprites));
        Ensure.NotNull(layouts, nameof(layouts));
        Ensure.NotNull(layouts.BackgroundPages, nameof(layouts.BackgroundPages));
        // Pages are kept in list order, so their position decides where each lands in the combined
        // buffer.
        if (layouts.BackgroundPages.Count != 4)
        {
            throw new InvalidDataException("Opening cinematic requires four ordered BG tilemap pages.");
        }
        // The buffer is sized from the checked count: 1024 * 4 = 4096 tiles.
        var pages = new BackgroundTile[PageCells * layouts.BackgroundPages.Count];
        for (int index = 0; index < layouts.BackgroundPages.Count; index++)
        {
            RoomBackgroundTilemapAtlas page = layouts.BackgroundPages[index] ?? throw new InvalidDataException($"Opening BG page {index} is missing.");
            if (page.Tiles.Length != PageCells)
            {
                throw new InvalidDataException($"Opening BG page {index} must contain one 32x32 tilemap.");
            }
            // CopyTo copies the tiles, so the buffer does not share memory with the source atlas.
            // For example, page 2 starts at offset 2048.
            page.Tiles.Span.CopyTo(pages.AsSpan(index * PageCells, PageCells));
        }
        backgroundPages = pages;
        // ToArray copies the checked 1024 tiles into an array owned by this object; the name only
        // labels the error message.
        portrait = RequirePage(layouts.PortraitTilemap, "portrait").ToArray();
        initialNarration = RequirePage(layouts.InitialNarrationTilemap, "initial narration").ToArray();
        FinalLine = Ensure.NotNull(layouts.FinalLine, nameof(layouts.FinalLine));
        EyeFrames = Ensure.NotNull(layouts.EyeFrames, nameof(layouts.EyeFrames));
        ZebesRevealMap = Ensure.NotNull(layouts.ZebesRevealMap, nameof(layouts.ZebesRevealMap));
        CeresDestructionMaps = Ensure.NotNull(layouts.CeresDestructionMaps, nameof(layouts.CeresDestructionMaps));
        // This needs no check because characters was already checked in the base call.
        FlightCharacters = characters.CeresFlight;
        BackgroundCharacters = Ensure.NotNull(characters.BackgroundCharacters, nameof(characters.BackgroundCharacters));
        IntroObjectCharacters = Ensure.NotNull(characters.IntroObjectCharacters, nameof(characters.IntroObjectCharacters));
        CinematicObjectCharacters = Ensure.NotNull(characters.CinematicObjectCharacters, nameof(characters.CinematicObjectCharacters));
        // The reveal artwork is built from the checked reveal map and the characters' Zebes reveal
        // set.
        ZebesReveal = ZebesRevealArtwork.Of(ZebesRevealMap, characters.ZebesRevealCharacters);
        Palette = Ensure.NotNull(palette, nameof(palette));
        FlightPalette = Ensure.NotNull(flightPalette, nameof(flightPalette));
    }

    /// <summary>
    /// A null page and a page of the wrong size fail the same way, with a message that names the
    /// page.
    /// </summary>
    private static ReadOnlyMemory<BackgroundTile> RequirePage(RoomBackgroundTilemapAtlas page, string name)
    {
        if (page is null || page.Tiles.Length != PageCells)
        {
            throw new InvalidDataException("Opening cinematic " + name + " tilemap must contain one 32x32 page.");
        }
        return page.Tiles;
    }

    internal IntroCinematicSprites Sprites { get; }

    /// <summary>
    /// The Samus, Zebes reveal, Zebes destruction and gunship families are rejected as outside this
    /// cinematic, and any undefined enum value throws as well. The Ceres flight animation frames
    /// come from the flight character set, not from Sprites.
    /// </summary>
    internal ICinematicSpriteFrames SpritesOf(Core.Frontend.Intro.Artwork.CinematicSpriteFamily family) => family switch
    {
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.DiscoveryActor => Sprites.DiscoveryActor,
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.EggEffect => Sprites.EggEffect,
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.Rinka => Sprites.Rinka,
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.Scientist => Sprites.Scientist,
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.MotherBrain => Sprites.MotherBrain,
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.MotherBrainExplosion => Sprites.MotherBrainExplosion,
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.Caret => Sprites.Caret,
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.NextPageArrow => Sprites.NextPageArrow,
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.CeresFlightAnimation => FlightCharacters.Sprites,
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.CeresDestruction => Sprites.CeresDestruction,
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.SamusAran or
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.SamusEffect or
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.SamusPoses or
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.ZebesRevealObjects or
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.ZebesDestruction or
        Core.Frontend.Intro.Artwork.CinematicSpriteFamily.Gunship =>
            throw new ArgumentOutOfRangeException(nameof(family), family, "The family is not an opening or Ceres cinematic family."),
        _ => throw new ArgumentOutOfRangeException(nameof(family), family, "Undefined cinematic family."),
    };
    /// <summary>
    /// The internal array is exposed as read-only memory without copying, and callers slice it per
    /// page at index * 1024.
    /// </summary>
    public ReadOnlyMemory<BackgroundTile> BackgroundPages => backgroundPages;
    public ReadOnlyMemory<BackgroundTile> PortraitTilemap => portrait;
    public ReadOnlyMemory<BackgroundTile> InitialNarrationTilemap => initialNarration;
    public IntroFinalLineTilemap FinalLine { get; }
    public IntroEyeTilemapPresentation EyeFrames { get; }
    internal RoomBackgroundTilemapAtlas ZebesRevealMap { get; }
    public CeresDestructionMaps CeresDestructionMaps { get; }
    public CeresFlightCharacters FlightCharacters { get; }
    public RoomCharacterAtlas BackgroundCharacters { get; }
    public RoomCharacterAtlas IntroObjectCharacters { get; }
    public RoomCharacterAtlas CinematicObjectCharacters { get; }
    public ZebesRevealArtwork ZebesReveal { get; }
    public IntroCinematicPalette Palette { get; }
    public CeresFlightPalette FlightPalette { get; }
}
