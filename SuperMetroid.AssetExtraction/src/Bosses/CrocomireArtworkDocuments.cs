/*
 * Reads and writes the JSON form of Crocomire's color bands. Read deserializes the document,
 * checks its version, and compiles each of the five palette arrays into RGB colors with a fixed
 * row count per band. The results form a catalog keyed by band. Write serializes a document back
 * to UTF-8 JSON using the same artwork options.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>Serialized <see cref="CrocomireColorCatalog"/> contract.</summary>
public sealed partial record CrocomireColorDocument
{
    public required int Version { get; init; }
    public required PaletteRgb5[] FightBody { get; init; }
    public required PaletteRgb5[] InitialWall { get; init; }
    public required PaletteRgb5[] InitialProjectile { get; init; }
    public required PaletteRgb5[] SkeletonArm { get; init; }
    public required PaletteRgb5[] WallSpikes { get; init; }
}

public static partial class CrocomireColorFile
{
    /// <summary>Reads authored Crocomire colors and rejects an unsupported version or malformed rows.</summary>
    public static CrocomireColorCatalog Read(Stream json)
    {
        Ensure.NotNull(json);
        CrocomireColorDocument document = JsonAssetDocument.Read<CrocomireColorDocument>(
            json,
            ArtworkJson.Options,
            "Crocomire color");
        // The version must match exactly. Any other value, older or newer, throws before any band
        // is compiled.
        if (document.Version != CrocomireColorFormat.Version)
            throw new InvalidDataException("Crocomire colors require the supported version.");
        // Row counts are fixed per band: 8 for the fight body, 17 for the initial wall, and 16 for
        // each of the other three.
        return new CrocomireColorCatalog(new Dictionary<CrocomireColorCatalog.Band, RgbColor[]>
        {
            [CrocomireColorCatalog.Band.FightBody] = Compile(document.FightBody, 8, "fight body"),
            [CrocomireColorCatalog.Band.InitialWall] = Compile(document.InitialWall, 17, "initial wall"),
            [CrocomireColorCatalog.Band.InitialProjectile] =
                Compile(document.InitialProjectile, 16, "initial projectile"),
            [CrocomireColorCatalog.Band.SkeletonArm] = Compile(document.SkeletonArm, 16, "skeleton arm"),
            [CrocomireColorCatalog.Band.WallSpikes] = Compile(document.WallSpikes, 16, "wall spikes"),
        });
    }

    /// <summary>
    /// Write does not check the version or row counts. Those rules are only enforced when the bytes
    /// are read back through Read.
    /// </summary>
    public static byte[] Write(CrocomireColorDocument document)
    {
        return JsonSerializer.SerializeToUtf8Bytes(
            document,
            AssetExtractionJson.Info<CrocomireColorDocument>(ArtworkJson.Options));
    }

    private static RgbColor[] Compile(
        PaletteRgb5[] source,
        int count,
        string name)
    {
        // The label is prefixed so that errors name the boss and the band, for example "Crocomire
        // wall spikes".
        return Rgb5Rows.Compile(source, count, $"Crocomire {name}");
    }
}
