/*
 * Lists every HUD image the pause sheet needs in a fixed order, packs the images onto shelves of a
 * 32-cell-wide character grid, and paints the result into a sprite sheet with one frame per image.
 * Images supplies the order. Layout turns that order into shelf placements and shelf heights.
 * ComposePause draws each placement's tiles from the HUD character data and records a frame for
 * it. Images with identical tile content share one placement, so their frames cover the same
 * pixels. PauseFrameNames reuses the same Images order, so its names line up with the frames
 * composed from the same game content.
 */
using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>Shelf heights are max image heights, not one global alleyway.</summary>
internal static partial class HudImageSheet
{
/// <summary>
/// Width of a shelf in character cells; at 8 pixels per cell this gives the 256-pixel canvas width
/// in ComposePause. Images also uses it as the number of minimap rows scanned.
/// </summary>
private const int ShelfCells = 32;

/// <summary>
/// The order of these lists sets the order of the images from Images, and so where each image lands
/// on the sheet.
/// </summary>
private static readonly IReadOnlyList<HudEnergyTank> EnergyTankOrder = Ensure.EveryMemberOnce<HudEnergyTank>(
[
    HudEnergyTank.Full,
    HudEnergyTank.Empty,
]);

private static readonly IReadOnlyList<HudIconShade> IconShadeOrder = Ensure.EveryMemberOnce<HudIconShade>(
[
    HudIconShade.Selected,
    HudIconShade.Deselected,
]);

private static readonly IReadOnlyList<HudIcon> IconOrder = Ensure.EveryMemberOnce<HudIcon>(
[
    HudIcon.Missile,
    HudIcon.SuperMissile,
    HudIcon.PowerBomb,
    HudIcon.Grapple,
    HudIcon.XRay,
]);

private static readonly IReadOnlyList<HudIconCover> IconCoverOrder = Ensure.EveryMemberOnce<HudIconCover>(
[
    HudIconCover.Template,
    HudIconCover.Icon,
]);

private static readonly IReadOnlyList<HudReserveIndicator> ReserveIndicatorOrder = Ensure.EveryMemberOnce<HudReserveIndicator>(
[
    HudReserveIndicator.Filled,
    HudReserveIndicator.Empty,
    HudReserveIndicator.Cleared,
]);

private static readonly IReadOnlyList<MinimapShade> MinimapShadeOrder = Ensure.EveryMemberOnce<MinimapShade>(
[
    MinimapShade.Unexplored,
    MinimapShade.Explored,
    MinimapShade.SamusLocation,
]);

internal static IReadOnlyList<HudImage> Images(IEnumerable<IAreaMapView> maps)
{
    var images = new List<HudImage> { HudTopRowImage.Instance, HudTemplateImage.Instance };
    images.AddRange(EnergyTankOrder.Select(tank => new HudEnergyTankImage(tank)));
    for (var digit = 0; digit < 10; digit++) { images.Add(new HudEnergyDigitImage(digit)); }
    for (var digit = 0; digit < 10; digit++) { images.Add(new HudAmmoDigitImage(digit)); }
    // Null stands for an icon with no shade; it comes first, so the unshaded image comes before
    // the shaded ones.
    var shades = new List<HudIconShade?> { null };
    shades.AddRange(IconShadeOrder.Select(shade => (HudIconShade?)shade));
    foreach (var icon in IconOrder)
    {
        foreach (var cover in IconCoverOrder)
        {
            // Template covers skip the null shade, so each icon gets two template images and three
            // icon images: 5 icons give 25 HudIconImage entries.
            foreach (var shade in shades.ToArray().Where(shade => cover == HudIconCover.Icon || shade is not null))
            {
                images.Add(new HudIconImage(icon, cover, shade));
            }
        }
    }
    foreach (var indicator in ReserveIndicatorOrder) { images.Add(new HudReserveIndicatorImage(indicator)); }
    images.Add(HudMinimapHiddenImage.Instance);
    // Minimap cell images that repeat across positions or areas, by HudMinimapCellImage equality,
    // are added only once and keep their first-seen order.
    var minimapCells = new HashSet<HudMinimapCellImage>();

    foreach (var map in Ensure.NotNull(maps, nameof(maps)))
    {
        // Scans 32 rows by 64 columns of each map, with all three shades for every cell.
        for (var y = 0; y < ShelfCells; y++)
        {
            for (var x = 0; x < 64; x++)
            {
                var cell = map.Cell(new Position16<MapTiles>(x, y));
                foreach (var shade in MinimapShadeOrder)
                {
                    var image = new HudMinimapCellImage(cell, shade);
                    if (minimapCells.Add(image)) { images.Add(image); }
                }
            }
        }
    }
    return images;
}

internal static HudSheetLayout Layout(GameplayHudArtwork hud, IEnumerable<IAreaMapView> maps)
{
    Ensure.NotNull(hud, nameof(hud));
    var shelfHeights = new List<int>();
    var placements = ImmutableArray.CreateBuilder<HudSheetPlacement>();
    var signatures = new Dictionary<string, HudSheetPlacement>(StringComparer.Ordinal);
    // Starting at the full width forces the first image to open a shelf, so shelfHeights is never
    // empty when it is indexed below.
    var x = ShelfCells;
    foreach (var image in Images(maps))
    {
        var tiles = hud.Tiles(image);
        // The key combines size and tile list, so images with the same tiles share pixels, while a
        // 2x1 and a 1x2 image with the same tiles still get separate placements.
        var signature = $"{tiles.Size.X}x{tiles.Size.Y}:{string.Join(';', tiles.Tiles)}";
        if (signatures.TryGetValue(signature, out var existing))
        {
            // Keeps the earlier shelf and cell but records this image, so its frame points at the
            // area already painted.
            placements.Add(existing with { Image = tiles });
            continue;
        }
        // Example: with x = 30, a 4-wide image gives 34 > 32, so a new shelf starts at x = 0.
        if (x + tiles.Size.X > ShelfCells)
        {
            shelfHeights.Add(0);
            x = 0;
        }
        var shelf = shelfHeights.Count - 1;
        // The shelf grows to the height of its tallest image; shorter images sit at the shelf's
        // top row.
        shelfHeights[shelf] = Math.Max(shelfHeights[shelf], tiles.Size.Y);
        var placement = new HudSheetPlacement(tiles, shelf, new Position16<CharacterCells>(x, 0));
        signatures.Add(signature, placement);
        placements.Add(placement);
        x += tiles.Size.X;
    }
    return new HudSheetLayout([.. shelfHeights], placements.ToImmutable());
}

/// <summary>The installed map of every area, Ceres included, in area order.</summary>
internal static IEnumerable<IAreaMapView> Maps(InstalledScreenContent game) =>
    AreaIds.All.Select(Ensure.NotNull(game, nameof(game)).Get);

internal static IEnumerable<string> PauseFrameNames(InstalledScreenContent maps)
{
    var names = new List<string>();
    names.AddRange(Images(Maps(maps)).Select(image => image.FrameName));
    return names.AsReadOnly();
}

internal static ComposedSpriteSheet ComposePause(ImportAreaMapPresentation maps)
{
    Ensure.NotNull(maps, nameof(maps));
    // Only the first 0x1000 bytes are used, which is 256 two-bpp tiles of 16 bytes each; PaintTile
    // skips tile indices beyond them.
    var characters = maps.Characters.Hud.Bytes.Slice(0, 0x1000);
    MapCellCharacters.RequireOnePicturePerCell(new ScreenCharacters(TileInkDepth.FourColours).Place(0, characters));
    var layout = Layout(maps.GameplayHud, Maps(maps.Game));
    // The checked cast throws if the layout's pixel height does not fit in a ushort.
    var canvas = new RoomTileCanvas(new Extent16<ImagePixels>(256, checked((ushort)(layout.Rows * 8))));
    var colours = maps.Palettes.Pause[..128].ToArray();
    var frames = new Dictionary<string, SpriteSheetFrameDocument>(StringComparer.Ordinal);
    foreach (var placement in layout.Placements)
    {
        // Layout always sets cell Y to 0, so the image starts at the shelf's top row.
        var at = new Position16<CharacterCells>(placement.Cell.X, checked((ushort)(layout.ShelfTop(placement.Shelf) + placement.Cell.Y)));
        var image = placement.Image;
        for (var y = 0; y < image.Size.Y; y++)
        {
            for (var x = 0; x < image.Size.X; x++)
            {
                // Tiles are stored row-major, at index y * width + x.
                PaintTile(new Position16<CharacterCells>((ushort)(at.X + x), (ushort)(at.Y + y)), image.Tiles[(y * image.Size.X) + x], ref canvas, characters, colours);
            }
        }
        // Dictionary.Add throws if two images share a frame name.
        frames.Add(image.Image.FrameName, WrittenPictureSheetComposer.Frame(canvas, Pixels(at), Pixels(image.Size), SpriteImageColours.TwoBppBackground));
    }
    return canvas.ToSheet(colours, frames, SpriteImageColours.TwoBppBackground);
}

/// <summary>
/// Converts cells to pixels by multiplying by 8; the checked context throws OverflowException when
/// the result passes 65535, for example at a cell X of 8192.
/// </summary>
internal static Position16<ImagePixels> Pixels(Position16<CharacterCells> cell) => checked(new((ushort)(cell.X * 8), (ushort)(cell.Y * 8)));
internal static Extent16<ImagePixels> Pixels(Extent16<CharacterCells> size) => checked(new((ushort)(size.X * 8), (ushort)(size.Y * 8)));

private static void PaintTile(Position16<CharacterCells> at, BackgroundTile tile, ref RoomTileCanvas canvas,
    ReadOnlyMemory<byte> characters, RgbColor[] colours)
{
    // Each 8x8 two-bpp tile takes 16 bytes; tile 256 gives offset 4096, past the 0x1000 slice, so
    // it is left unpainted.
    var offset = tile.Tile * 16;
    if (offset + 16 > characters.Length) { return; }
    canvas.PaintTwoBppTile(at.X * 8, at.Y * 8, tile, characters.Span.Slice(offset, 16), colours);
}
}
