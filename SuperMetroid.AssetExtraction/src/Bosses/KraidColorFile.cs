/*
 * Moves Kraid's room colours between the cartridge, JSON bytes and a KraidColorCatalog. Extract
 * reads one row for every KraidPaletteSource member, taking the start address from Address and the
 * length from KraidPalettes.ColorCount, and files each row under the member's name. Write
 * serialises the document. Read parses it, checks the version and the set of names, then compiles
 * each row to its source's length. Extract and Read both key rows by enum member names, so
 * renaming a member stops existing files from reading.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Bosses.Kraid;
using SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>Extracts, writes and reads Kraid's room colours (<see cref="KraidColorFormat.FileName"/>), one row per palette source.</summary>
public static partial class KraidColorFile
{
    /// <summary>Where each palette source's colours start in the cartridge.</summary>
    private static int Address(KraidPaletteSource source) => source switch
    {
        KraidPaletteSource.RoomBackdrop => EnemySourceDefinitions.KraidRoomBackgroundColors,
        KraidPaletteSource.InitialTarget => KraidSourceDefinitions.InitialTargetColors,
        KraidPaletteSource.Health => EnemySourceDefinitions.KraidHealthColors,
        KraidPaletteSource.Secondary => EnemySourceDefinitions.KraidSecondaryColors,
        KraidPaletteSource.DeathArm => EnemySourceDefinitions.KraidDeathArmColors,
        _ => throw new ArgumentOutOfRangeException(nameof(source)),
    };

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        // Enum.GetValues lists every member, so a member added to KraidPaletteSource needs a case
        // in Address; otherwise Extract throws ArgumentOutOfRangeException.
        return Write(new KraidColorDocument(KraidColorFormat.Version, Enum.GetValues<KraidPaletteSource>().ToDictionary(
            static source => source.ToString(),
            source => CartridgePaletteImporter.ReadRgb5(bus, Address(source), KraidPalettes.ColorCount(source)),
            StringComparer.Ordinal)));
    }

    /// <summary>
    /// Uses the same ArtworkJson options that Read parses with, so written bytes read back.
    /// </summary>
    public static byte[] Write(KraidColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<KraidColorDocument>(ArtworkJson.Options));

    public static KraidColorCatalog Read(Stream json)
    {
        var document = JsonAssetDocument.Read<KraidColorDocument>(json, ArtworkJson.Options, "Kraid color");
        // The version is checked before any row is looked at.
        if (document.Version != KraidColorFormat.Version)
            throw new InvalidDataException($"Kraid colors require version {KraidColorFormat.Version}.");
        // Every source must be there under its own name, and nothing else: the catalog checks each
        // source's colour count.
        KraidPaletteSource[] sources = Enum.GetValues<KraidPaletteSource>();
        // This checks only the count. With five sources, a file holding five rows where one name
        // is misspelt passes here and fails in the lookup below.
        if (document.Sources is null || document.Sources.Count != sources.Length)
            throw new InvalidDataException($"Kraid colors require the {sources.Length} palette sources.");
        // Each row is compiled to its own source's colour count, and the label names the source in
        // any error. A missing name throws from inside the dictionary build.
        var rows = sources.ToDictionary(static source => source, source => document.Sources.TryGetValue(source.ToString(), out PaletteRgb5[]? row)
            ? Rgb5Rows.Compile(row, KraidPalettes.ColorCount(source), $"Kraid {source} colors")
            : throw new InvalidDataException($"Kraid colors hold no {source} row."));
        return new KraidColorCatalog(rows);
    }
}
