/*
 * Turns the Ceres Ridley colour JSON into a CeresRidleyColorCatalog, and writes the extractor's
 * document out as JSON. Read parses the document and rejects any version but 6. It then converts
 * each table to RgbColor arrays through Compile and CompileRows, passing the expected row and
 * colour counts and a descriptive name. A null or wrongly sized row list raises
 * InvalidDataException.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.Ridley;

using System.IO;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Ridley;

/// <summary>Reads and writes the independent Ceres Ridley colour JSON file.</summary>
[StateGraph]
public static partial class CeresRidleyColorFile
{
    public static CeresRidleyColorCatalog Read(Stream json)
    {
        Core.Ensure.NotNull(json);
        var document = JsonAssetDocument.Read<CeresRidleyColorDocument>(json, ArtworkJson.Options, "Ceres Ridley color");
        // Must stay equal to the Version the extractor writes. A file with any other version stops
        // here, before any table is compiled.
        if (document.Version != 6) throw new InvalidDataException("Ceres Ridley colors require the supported version.");
        var body = CompileRows(document.BodyFade, 16, 11, "body fade");
        var start = Compile(document.Start, 32, "start");
        var eyes = CompileRows(document.EyeFade, 16, 3, "eye fade");
        // The extractor builds this dictionary in HealthTableOrder, while this check goes by
        // LeastHurtFirst. Both use band.Key, so the string keys link the two, with 14 colours per
        // row.
        var health = Rgb5Rows.CompileKeyed(
            document.Health, RidleyHealthShadeDefinitions.LeastHurtFirst, band => band.Key, 14, "Ceres Ridley health");
        var alarm = CompileRows(document.Alarm, 16, 3, "alarm");
        var retreat = new CeresRidleyRetreatColours
        {
            Background = Compile(document.RetreatBg, 15, "retreat BG"),
            Shared = Compile(document.RetreatShared, 8, "retreat shared")
        };
        var shades = CompileShades(document.BabyShades);
        return new CeresRidleyColorCatalog(start, eyes, body, health, alarm, retreat, shades);
    }

    /// <summary>
    /// Uses the same ArtworkJson.Options as Read, so written files are parsed back with matching
    /// settings.
    /// </summary>
    public static byte[] Write(CeresRidleyColorDocument document) => JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<CeresRidleyColorDocument>(ArtworkJson.Options));

    private static RgbColor[][] CompileRows(PaletteRgb5[][] rows, int count, int colorsPerRow, string name)
    {
        // A null list or a wrong row count throws before any row is compiled. Each row is then
        // compiled under a name such as "body fade row 3".
        if (rows == null || rows.Length != count) throw new InvalidDataException($"Ceres Ridley {name} requires {count} rows.");
        var result = new RgbColor[count][];
        for (var row = 0; row < count; row++) result[row] = Compile(rows[row], colorsPerRow, $"{name} row {row}");
        return result;
    }
    /// <summary>
    /// All four shades are compiled at 15 colours each, matching the four 15-colour rows the
    /// extractor reads.
    /// </summary>
    private static CeresBabyShadeColours CompileShades(CeresBabyShadeColorsDocument shades) => new()
    {
        Resting = CompileShade(shades, CeresBabyShade.Resting),
        HorizontalSquish = CompileShade(shades, CeresBabyShade.HorizontalSquish),
        Round = CompileShade(shades, CeresBabyShade.Round),
        VerticalSquish = CompileShade(shades, CeresBabyShade.VerticalSquish)
    };
    private static RgbColor[] CompileShade(CeresBabyShadeColorsDocument shades, CeresBabyShade shade) => Compile(shades.Of(shade), 15, $"Baby {shade}");
    /// <summary>
    /// Prefixes every name with "Ceres Ridley ", so the name given to Rgb5Rows.Compile reads, for
    /// example, "Ceres Ridley retreat BG".
    /// </summary>
    private static RgbColor[] Compile(PaletteRgb5[] colors, int count, string name) => Rgb5Rows.Compile(colors, count, "Ceres Ridley " + name);
}
