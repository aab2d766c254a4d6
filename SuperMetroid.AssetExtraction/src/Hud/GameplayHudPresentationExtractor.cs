/*
 * Reads the stock gameplay HUD layout from a SNES address space and returns it serialized as a
 * gameplay HUD presentation file. Extract reads tilemap words from fixed addresses with ReadCells
 * and decodes each with Cell. Point turns cell indexes from GameplayHudStockCells and
 * GameplayHudStockDefinitions into column/row anchors. Icon blocks are read back to back, so the
 * order of IconSourceOrder decides each icon's address.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Hud;

namespace SuperMetroid.AssetExtraction.Hud;

public static partial class GameplayHudPresentationExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Core.Ensure.NotNull(bus);

        // Ordinal keys keep matching exact; Add throws if two icons produce the same key.
        var icons = new Dictionary<string, GameplayHudIconDocument>(StringComparer.Ordinal);
        var width = 0;
        // width counts the words already read, so doubling it gives the next byte offset: Missile
        // reads 6 words at 0x8099A3, so SuperMissile starts 12 bytes later at 0x8099AF.
        foreach (var icon in GameplayHudStockDefinitions.IconSourceOrder)
        {
            var cellWidth = GameplayHudStockDefinitions.IconWidths[icon];
            var bytes = cellWidth * 2;
            icons.Add(
                HudIconKeys.Installed.Of(icon),
                new()
                {
                    Anchor = Point(GameplayHudStockCells.ItemCell((int)icon)),
                    Cells = ReadCells(bus, 0x8099A3 + width * 2, bytes),
                });
            width += bytes;
        }

        using var output = new MemoryStream();
        GameplayHudPresentationFile.Write(output, new()
        {
            Version = GameplayHudStockDefinitions.Version,
            TopRow = ReadCells(bus, 0x80988B, 32),
            Template = ReadCells(bus, 0x8098CB, 96),
            Blank = Cell(BackgroundTileWords.ToWord(GameplayHudStockDefinitions.Blank)),
            SelectedPalette = GameplayHudStockDefinitions.SelectedPalette,
            DeselectedPalette = GameplayHudStockDefinitions.DeselectedPalette,
            MinimapAnchor = GameplayHudStockDefinitions.MinimapAnchor,
            EnergyTanks = new()
            {
                Anchors = [.. Enumerable.Range(0, 14).Select(tank => Point(GameplayHudStockCells.EnergyTankCell(tank)))],
                Filled = Cell(BackgroundTileWords.ToWord(GameplayHudStockDefinitions.FilledEnergyTank)),
                Empty = Cell(BackgroundTileWords.ToWord(GameplayHudStockDefinitions.EmptyEnergyTank)),
            },
            Digits = new()
            {
                Health = ReadCells(bus, 0x809DBF, 10),
                Ammo = ReadCells(bus, 0x809DD3, 10),
                HealthAnchor = Point(GameplayHudStockDefinitions.HealthAnchorByteOffset / 2),
                MissileAnchor = Point(GameplayHudStockDefinitions.MissileAnchorByteOffset / 2),
                SuperMissileAnchor = Point(GameplayHudStockDefinitions.SuperMissileAnchorByteOffset / 2),
                PowerBombAnchor = Point(GameplayHudStockDefinitions.PowerBombAnchorByteOffset / 2),
            },
            AutoReserve = new()
            {
                Anchors = [.. Enumerable.Range(0, 6).Select(cell => Point(GameplayHudStockCells.AutoReserveCellIndex(cell)))],
                ContainsEnergy = ReadCells(bus, 0x80998B, 6),
                Empty = ReadCells(bus, 0x809997, 6),
            },
            Icons = icons,
        });
        return output.ToArray();
    }

    /// <summary>
    /// Reads count consecutive 16-bit words starting at address, stepping two bytes each.
    /// </summary>
    private static GameplayHudCell[] ReadCells(ISnesAddressSpace bus, int address, int count) =>
        [.. Enumerable.Range(0, count).Select(index => Cell(RomDataReader.ReadWordFixedBank(bus, address + index * 2)))];

    private static GameplayHudCell Cell(int raw)
    {
        // The checked cast throws OverflowException outside 0–65535 rather than wrapping.
        // Character indexes are split on a 32-tile-wide sheet: 49 gives column 17, row 1.
        var word = new SnesBgTilemapWord(checked((ushort)raw));
        return new()
        {
            TileColumn = word.CharacterIndex % 32,
            TileRow = word.CharacterIndex / 32,
            Palette = word.PaletteIndex,
            Priority = word.HasPriority,
            FlipX = word.FlipHorizontally,
            FlipY = word.FlipVertically,
        };
    }

    /// <summary>
    /// Maps a linear index onto a 32-column grid, so 81 gives column 17, row 2; the checked casts
    /// throw for negative indexes.
    /// </summary>
    private static Core.Spatial.Position16<Artwork.CharacterCells> Point(int index) =>
        new(checked((ushort)(index % 32)), checked((ushort)(index / 32)));
}
