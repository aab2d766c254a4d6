/*
 * Serializes a HUD artwork document to UTF-8 JSON, and parses one back into GameplayHudArtwork,
 * failing with InvalidDataException when the version, an icon, a count or a cell does not fit.
 * Read first builds the icon map from every HudIcon value, then checks the energy tank and reserve
 * anchors, then turns each cell through Tiles and Tile into a BackgroundTile. The hidden minimap
 * tile and the minimap colour variants come from constants in this class, not from the document.
 */
using System.Collections.Immutable;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// Writes the gameplay HUD's artwork document and reads it back as <see cref="GameplayHudArtwork"/>,
/// checking every part the HUD draws is there.
/// </summary>
public static partial class GameplayHudPresentationFile
{
    /// <summary>The HUD characters' picture is 32 characters wide.</summary>
    private const int CharacterColumns = 32;

    /// <summary>The empty minimap cell and the palette rows the minimap's cells are shown in.</summary>
    private static readonly BackgroundTile MinimapHidden = new(0x1F, 3, true);
    /// <summary>
    /// These three variants and MinimapHidden are passed unchanged into every artwork Read returns,
    /// so changing them changes every loaded HUD.
    /// </summary>
    private const int MinimapUnexploredColourVariant = 2;
    private const int MinimapExploredColourVariant = 3;
    private const int MinimapLocationColourVariant = 1;

    public static void Write(Stream json, GameplayHudPresentationDocument document)
    {
        Ensure.NotNull(json, nameof(json));
        Ensure.NotNull(document, nameof(document));
        json.Write(JsonSerializer.SerializeToUtf8Bytes(
            document, AssetExtractionJson.Info<GameplayHudPresentationDocument>(ArtworkJson.Options)));
    }

    public static GameplayHudArtwork Read(Stream json)
    {
        Ensure.NotNull(json, nameof(json));
        var document = JsonAssetDocument.Read<GameplayHudPresentationDocument>(json, ArtworkJson.Options, "gameplay HUD artwork");
        if (document.Version != GameplayHudStockDefinitions.Version)
            throw new InvalidDataException($"Gameplay HUD artwork requires version {GameplayHudStockDefinitions.Version}.");
        var icons = new Dictionary<HudIcon, GameplayHudIcon>();
        foreach (HudIcon icon in Enum.GetValues<HudIcon>())
        {
            // Each HudIcon must appear under its key with a non-null entry, and its cell count
            // follows from its stock width: an icon 2 characters wide needs twice
            // GameplayHudIcon.Height cells.
            if (document.Icons is null || !document.Icons.TryGetValue(HudIconKeys.Installed.Of(icon), out var iconDocument) || iconDocument is null)
                throw new InvalidDataException($"Gameplay HUD artwork has no {icon} icon.");
            int width = GameplayHudStockDefinitions.IconWidths[icon];
            icons.Add(icon, new GameplayHudIcon(iconDocument.Anchor, width, Tiles(iconDocument.Cells, width * GameplayHudIcon.Height, $"{icon} icon")));
        }

        // Every HudIcon was already found above, so a larger dictionary count can only come from
        // extra keys the HUD does not draw.
        if (document.Icons.Count != icons.Count)
            throw new InvalidDataException("Gameplay HUD artwork names an icon the HUD does not draw.");
        var tanks = Ensure.NotNull(document.EnergyTanks, nameof(document.EnergyTanks));
        var digits = Ensure.NotNull(document.Digits, nameof(document.Digits));
        var reserve = Ensure.NotNull(document.AutoReserve, nameof(document.AutoReserve));
        // The property pattern rejects a null array and any other length in a single test, so
        // exactly 14 tank anchors and AutoReserveCellCount reserve anchors are accepted.
        if (tanks.Anchors is not { Length: 14 } || reserve.Anchors is not { Length: GameplayHudDocumentDefinitions.AutoReserveCellCount })
            throw new InvalidDataException("Gameplay HUD artwork must place 14 energy tanks and 6 reserve cells.");
        return new GameplayHudArtwork(new GameplayHudArtworkParts
        {
            TopRow = Tiles(document.TopRow, GameplayHudDocumentDefinitions.TopRowCellCount, "top row"),
            Template = Tiles(document.Template, GameplayHudDocumentDefinitions.CellCount, "template"),
            Blank = Tile(document.Blank, "blank"),
            FilledEnergyTank = Tile(tanks.Filled, "filled energy tank"),
            EmptyEnergyTank = Tile(tanks.Empty, "empty energy tank"),
            EnergyTankCells = [.. tanks.Anchors],
            HealthDigits = Tiles(digits.Health, 10, "health digits"),
            AmmoDigits = Tiles(digits.Ammo, 10, "ammo digits"),
            HealthAnchor = digits.HealthAnchor,
            MissileAmmoAnchor = digits.MissileAnchor,
            SuperMissileAmmoAnchor = digits.SuperMissileAnchor,
            PowerBombAmmoAnchor = digits.PowerBombAnchor,
            AutoReserveFilled = Tiles(reserve.ContainsEnergy, GameplayHudDocumentDefinitions.AutoReserveCellCount, "filled reserve"),
            AutoReserveEmpty = Tiles(reserve.Empty, GameplayHudDocumentDefinitions.AutoReserveCellCount, "empty reserve"),
            AutoReserveCells = [.. reserve.Anchors],
            SelectedPalette = document.SelectedPalette,
            DeselectedPalette = document.DeselectedPalette,
            Icons = icons.ToImmutableDictionary(),
            MinimapAnchor = document.MinimapAnchor,
            MinimapHidden = MinimapHidden,
            MinimapUnexploredColourVariant = MinimapUnexploredColourVariant,
            MinimapExploredColourVariant = MinimapExploredColourVariant,
            MinimapLocationColourVariant = MinimapLocationColourVariant,
        });
    }

    /// <summary>
    /// The length must match exactly, and the first bad cell stops the whole part, so no partly
    /// built tile list is returned.
    /// </summary>
    private static ImmutableArray<BackgroundTile> Tiles(GameplayHudCell[]? cells, int count, string part)
    {
        if (cells is null || cells.Length != count)
            throw new InvalidDataException($"Gameplay HUD {part} requires {count} cells.");
        return [.. cells.Select(cell => Tile(cell, part))];
    }

    private static BackgroundTile Tile(GameplayHudCell? cell, string part)
    {
        // The index is row times 32 plus column; row 2, column 5 gives 69. Capping the column
        // below 32 keeps a cell from spilling into the next row, while the row has no upper limit
        // here.
        if (cell is null || cell.TileColumn is < 0 or >= CharacterColumns || cell.TileRow < 0)
            throw new InvalidDataException($"Gameplay HUD {part} holds a cell outside the HUD characters.");
        // A tile number or palette that the BackgroundTile constructor rejects with
        // ArgumentOutOfRangeException is rethrown as InvalidDataException, so callers handle every
        // bad cell through one exception type.
        try
        {
            return new BackgroundTile(cell.TileRow * CharacterColumns + cell.TileColumn, cell.Palette, cell.FlipX, cell.FlipY, cell.Priority);
        }
        catch (ArgumentOutOfRangeException exception)
        {
            throw new InvalidDataException($"Gameplay HUD {part} holds a cell outside the HUD characters.", exception);
        }
    }
}
