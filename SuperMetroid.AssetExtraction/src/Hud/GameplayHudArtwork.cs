using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.Core;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Hud.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// The installed gameplay HUD: the tiles of each of its images, and where the game draws its
/// counters, icons and minimap. Cell positions count from the HUD template's first row, which the
/// game draws eight pixels down, under the top row.
/// </summary>
public sealed partial class GameplayHudArtwork
{
    /// <summary>Pixels from the screen's top to the template's first row.</summary>
    private const int TemplateTop = 8;

    /// <summary>Digits each ammunition counter shows.</summary>
    private const int MissileDigits = 3, SuperMissileDigits = 2, PowerBombDigits = 2;

    private readonly GameplayHudArtworkParts parts;

    internal GameplayHudArtwork(GameplayHudArtworkParts parts) => this.parts = Ensure.NotNull(parts);

    internal GameplayHudArtworkParts Parts => parts;

    /// <summary>Where the game draws each part of the HUD, in screen pixels.</summary>
    internal GameplayHudPresentationParts LayoutParts => new()
    {
        EnergyTankCorners = [.. parts.EnergyTankCells.Select(Screen)],
        HealthAnchor = Screen(parts.HealthAnchor),
        AmmoFields = new IdentityTable<HudAmmoCounter, HudAmmoField>(new Dictionary<HudAmmoCounter, HudAmmoField>
        {
            [HudAmmoCounter.Missiles] = new(Screen(parts.MissileAmmoAnchor), MissileDigits),
            [HudAmmoCounter.SuperMissiles] = new(Screen(parts.SuperMissileAmmoAnchor), SuperMissileDigits),
            [HudAmmoCounter.PowerBombs] = new(Screen(parts.PowerBombAmmoAnchor), PowerBombDigits),
        }),
        AutoReserveCorner = Screen(parts.AutoReserveCells[0]),
        Icons = parts.Icons.ToImmutableDictionary(
            icon => icon.Key,
            icon => new HudIconPlacement(Screen(icon.Value.Anchor), ShowsOverTemplate(icon.Value))),
        MinimapAnchor = Screen(parts.MinimapAnchor),
    };

    /// <summary>The tiles one HUD image is drawn with, on its own grid.</summary>
    internal HudImageTiles Tiles(HudImage image) => Ensure.NotNull(image) switch
    {
        HudTopRowImage => new(image, new(parts.TopRow.Length, 1), parts.TopRow),
        HudTemplateImage => new(image, new(GameplayHudDocumentDefinitions.Columns, GameplayHudDocumentDefinitions.DrawnRows), parts.Template),
        HudEnergyTankImage tank => Single(image, tank.Tank == HudEnergyTank.Full ? parts.FilledEnergyTank : parts.EmptyEnergyTank),
        HudEnergyDigitImage digit => Single(image, parts.HealthDigits[digit.Numeral]),
        HudAmmoDigitImage digit => Single(image, parts.AmmoDigits[digit.Numeral]),
        HudIconImage icon => IconTiles(icon),
        HudReserveIndicatorImage reserve => new(image, GameplayHudDocumentDefinitions.AutoReserveSize, reserve.Indicator switch
        {
            HudReserveIndicator.Filled => parts.AutoReserveFilled,
            HudReserveIndicator.Empty => parts.AutoReserveEmpty,
            _ => [.. parts.AutoReserveCells.Select(TemplateAt)],
        }),
        HudMinimapHiddenImage => Single(image, parts.MinimapHidden),
        HudMinimapCellImage cell => Single(image, MinimapTile(cell)),
        _ => throw new ArgumentOutOfRangeException(nameof(image), image, "The gameplay HUD draws no such image."),
    };

    private HudImageTiles IconTiles(HudIconImage image)
    {
        GameplayHudIcon icon = parts.Icons[image.Item];
        IEnumerable<BackgroundTile> cells = image.Cover == HudIconCover.Icon
            ? icon.Cells
            : Enumerable.Range(0, icon.Cells.Length).Select(cell => TemplateAt(icon.CellAt(cell)));
        int? palette = image.Shade switch
        {
            HudIconShade.Selected => parts.SelectedPalette,
            HudIconShade.Deselected => parts.DeselectedPalette,
            _ => null,
        };
        return new(image, new(icon.Width, GameplayHudIcon.Height),
            [.. cells.Select(tile => palette is int row ? tile with { ColourVariant = row } : tile)]);
    }

    /// <summary>Whether an added icon's own cells differ from the template cells it is drawn over.</summary>
    private bool ShowsOverTemplate(GameplayHudIcon icon) =>
        Enumerable.Range(0, icon.Cells.Length).Any(cell => icon.Cells[cell] != TemplateAt(icon.CellAt(cell)));

    private BackgroundTile MinimapTile(HudMinimapCellImage image)
    {
        MapCellSource source = MapCellCharacters.Source(image.Cell);
        int variant = image.Shade switch
        {
            MinimapShade.Unexplored => parts.MinimapUnexploredColourVariant,
            MinimapShade.Explored => parts.MinimapExploredColourVariant,
            _ => parts.MinimapLocationColourVariant,
        };
        return new BackgroundTile(source.Character, variant, false, source.Mirroring);
    }

    private BackgroundTile TemplateAt(Position16<CharacterCells> cell) =>
        parts.Template[cell.Y * GameplayHudDocumentDefinitions.Columns + cell.X];

    private static HudImageTiles Single(HudImage image, BackgroundTile tile) => new(image, new(1, 1), [tile]);

    private static Position16<ScreenPixels> Screen(Position16<CharacterCells> cell) =>
        new(cell.X * 8, TemplateTop + cell.Y * 8);
}
