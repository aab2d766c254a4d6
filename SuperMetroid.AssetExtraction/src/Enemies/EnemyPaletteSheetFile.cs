/*
 * Reads and writes the JSON form of a sixteen-color enemy palette. Read deserializes through
 * JsonAssetDocument with the shared Options and rejects any document that is not version 1 with
 * exactly sixteen colors. It then checks every channel against 0..31 and converts each entry to an
 * RgbColor for the EnemyPaletteSheet. Write serializes a document with the same options, so field
 * naming matches what Read expects. __StateRegister only names the class and marks the options as
 * unheld.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using System.IO;
using System.Text.Json;

/// <summary>Strict artwork-only enemy palette source file.</summary>
public static partial class EnemyPaletteSheetFile
{
    /// <summary>A palette sheet has exactly sixteen colors.</summary>
    public const int ColorCount = 16;

    /// <summary>
    /// Shared by Read and Write: camel-case names on output, case-insensitive matching on input,
    /// and any JSON member with no matching property makes deserialization fail instead of being
    /// dropped.
    /// </summary>
    private static readonly JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        PropertyNameCaseInsensitive = true,
        UnmappedMemberHandling = System.Text.Json.Serialization.JsonUnmappedMemberHandling.Disallow,
        WriteIndented = true,
    };

    /// <summary>Parses and validates one artwork palette document.</summary>
    public static EnemyPaletteSheet Read(Stream json)
    {
        EnemyPaletteSheetDocument document = JsonAssetDocument.Read<EnemyPaletteSheetDocument>(json, Options, "enemy palette");
        // The || chain short-circuits, so Length is only read once Colors is known to be non-null;
        // a version-2 file or one with fifteen colors throws here before any color is examined.
        if (document.Version != 1 || document.Colors == null || document.Colors.Length != ColorCount)
        {
            throw new InvalidDataException("Enemy palette requires version 1 and exactly sixteen RGB5 colors.");
        }

        RgbColor[] colors = new RgbColor[ColorCount];
        for (int index = 0; index < ColorCount; index++)
        {
            PaletteRgb5? color = document.Colors[index];
            // Casting to uint turns a negative channel into a huge value, so one > 31 test rejects
            // both -1 and 32; a null entry in the array is rejected by the same check.
            if (color == null || (uint)color.Red > 31 || (uint)color.Green > 31 || (uint)color.Blue > 31) throw new InvalidDataException($"Enemy palette color {index} requires RGB channels in 0..31.");
            colors[index] = color.ToRgbColor();
        }

        return new EnemyPaletteSheet(colors);
    }

    /// <summary>Serializes one palette document.</summary>
    public static byte[] Write(EnemyPaletteSheetDocument document)
    {
        return JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<EnemyPaletteSheetDocument>(Options));
    }

    /// <summary>
    /// Stops at once when Begin returns false; otherwise it names the class and registers the
    /// options type as unheld.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemyPaletteSheetFile)))
        {
            return;
        }
        __registry.Name(typeof(EnemyPaletteSheetFile), new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemyPaletteSheetFile"));
        __registry.Unheld<JsonSerializerOptions>();
    }
}
