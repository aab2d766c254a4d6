/*
 * Turns the enemy auxiliary colour JSON into a catalog keyed by palette, and turns a document back
 * into JSON bytes. Read checks the version, then the family count, then each palette's rows, so a
 * file that fails any check yields no catalog. Write runs none of these checks, so its output is
 * only accepted back if the document already keeps them.
 */
using System.IO;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Reads and writes <see cref="EnemyAuxiliaryColorFormat.FileName"/>.</summary>
internal static partial class EnemyAuxiliaryColorFiles
{
    /// <summary>
    /// Every <see cref="EnemyAuxiliaryPalette"/> must be stored exactly once, under its own name,
    /// with at least one row, and all rows of a family as long as its first.
    /// </summary>
    internal static EnemyAuxiliaryColorCatalog Read(Stream json)
    {
        Ensure.NotNull(json);
        var document = JsonAssetDocument.Read<EnemyAuxiliaryColorDocument>(json, ArtworkJson.Options, "enemy auxiliary color");
        if (document.Version != EnemyAuxiliaryColorFormat.Version)
            throw new InvalidDataException("Enemy auxiliary colors require the supported version.");
        // The count must match the number of palettes, and the loop below must find each palette's
        // name, so a file cannot carry an extra key in place of a missing one.
        if (document.Families is null || document.Families.Count != Enum.GetValues<EnemyAuxiliaryPalette>().Length)
            throw new InvalidDataException("Enemy auxiliary colors must hold every auxiliary palette once.");
        var families = new Dictionary<EnemyAuxiliaryPalette, InstalledColourRows>();
        foreach (EnemyAuxiliaryPalette palette in Enum.GetValues<EnemyAuxiliaryPalette>())
        {
            string label = $"Enemy auxiliary {palette} colors";
            if (!document.Families.TryGetValue(palette.ToString(), out PaletteRgb5[][]? rows) || rows is null || rows.Length == 0 || rows[0] is null)
                throw new InvalidDataException($"{label} are missing.");
            RgbColor[][] compiled = new RgbColor[rows.Length][];
            // Row 0 sets the width for the whole family, so rows of 16 then 15 colours fail at row
            // 1.
            for (int row = 0; row < rows.Length; row++)
                compiled[row] = Rgb5Rows.Compile(rows[row], rows[0].Length, $"{label} row {row}");
            families.Add(palette, new InstalledColourRows(compiled, rows.Length, rows[0].Length, label));
        }
        return new EnemyAuxiliaryColorCatalog(families);
    }

    /// <summary>
    /// Uses the same JSON options that Read uses.
    /// </summary>
    internal static byte[] Write(EnemyAuxiliaryColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<EnemyAuxiliaryColorDocument>(ArtworkJson.Options));
}
