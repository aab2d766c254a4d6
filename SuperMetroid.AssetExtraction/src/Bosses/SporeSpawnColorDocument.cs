/*
 * Defines the editable JSON shape for Spore Spawn colours and compiles it into a
 * SporeSpawnColorCatalog. Read parses the stream and rejects any version other than
 * SporeSpawnColorFormat.Version. It then compiles the sections in the catalog constructor's order:
 * spores, keyed health bands, and three sets of death-fade frames. Every row must hold exactly 16
 * RGB5 colours with channels 0..31, and any shape or range mismatch throws InvalidDataException
 * naming the section. Write serializes a document back to UTF-8 JSON with the same options and
 * does not validate it.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.SporeSpawn;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>Directly editable Spore Spawn color document.</summary>
public sealed partial record SporeSpawnColorDocument
{
    public required int Version { get; init; }
    public required PaletteRgb5[] Spores { get; init; }
    /// <summary>
    /// Rows are keyed by health band key and compiled in HighestFirst band order, 16 colours each.
    /// </summary>
    public required Dictionary<string, PaletteRgb5[]> Health { get; init; }
    /// <summary>
    /// Read requires 8 death sprite frames and 7 each for level and background, every frame 16
    /// colours.
    /// </summary>
    public required PaletteRgb5[][] DeathSprite { get; init; }
    public required PaletteRgb5[][] DeathLevel { get; init; }
    public required PaletteRgb5[][] DeathBackground { get; init; }
}

/// <summary>Reads a directly editable Spore Spawn shade document.</summary>
public static partial class SporeSpawnColorFile
{
    /// <summary>Compiles the authored document.</summary>
    public static SporeSpawnColorCatalog Read(Stream json)
    {
        Ensure.NotNull(json);
        SporeSpawnColorDocument document = JsonAssetDocument.Read<SporeSpawnColorDocument>(
            json, ArtworkJson.Options, "Spore Spawn color");
        // The version is checked before any row is compiled, so a file from another format fails
        // here rather than with a shape error.
        if (document.Version != SporeSpawnColorFormat.Version) throw new InvalidDataException("Spore Spawn colors require the supported version.");
        return new(
            Compile(document.Spores, "spores"),
            Rgb5Rows.CompileKeyed(document.Health, SporeSpawnHealthBandDefinitions.HighestFirst, static band => band.Key, 16, "Spore Spawn health band"),
            CompileFrames(document.DeathSprite, 8, "death sprite"),
            CompileFrames(document.DeathLevel, 7, "death level"),
            CompileFrames(document.DeathBackground, 7, "death background"));
    }

    /// <summary>Serializes one editable document.</summary>
    public static byte[] Write(SporeSpawnColorDocument document)
        => System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(
            document, AssetExtractionJson.Info<SporeSpawnColorDocument>(ArtworkJson.Options));

    /// <summary>
    /// A null or wrongly sized frame list throws. Each frame is compiled under a label such as
    /// "death level frame 3", so errors point at the exact frame.
    /// </summary>
    private static RgbColor[][] CompileFrames(PaletteRgb5[][] source, int count, string name)
        => source is not null && source.Length == count
            ? source.Select((frame, index) => Compile(frame, $"{name} frame {index}")).ToArray()
            : throw new InvalidDataException($"Spore Spawn {name} requires {count} frames.");

    private static RgbColor[] Compile(PaletteRgb5[] source, string name)
    {
        if (source is null || source.Length is not 16)
            throw new InvalidDataException($"Spore Spawn {name} requires 16 RGB5 colors.");
        var result = new RgbColor[source.Length];
        for (int index = 0; index < source.Length; index++)
        {
            PaletteRgb5 color = source[index];
            // The uint casts turn a negative channel into a huge value, so -1 fails the same > 31
            // test as 32.
            if (color is null || (uint)color.Red > 31u || (uint)color.Green > 31u || (uint)color.Blue > 31u)
                throw new InvalidDataException($"Spore Spawn {name} color {index} requires RGB5 channels 0..31.");
            result[index] = color.ToRgbColor();
        }
        return result;
    }
}
