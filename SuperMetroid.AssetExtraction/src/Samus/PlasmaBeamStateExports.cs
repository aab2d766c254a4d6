using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using System.Text.Json;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>One Plasma Beam growth shape.</summary>
/// <param name="Stage">Growth stage.</param>
/// <param name="Diagonal">Whether the shape is diagonal.</param>
[StateGraph]
internal readonly partial record struct PlasmaGrowthShape(PlasmaGrowthStage Stage, bool Diagonal);

/// <summary>One body-policy row in the Plasma Beam wave-part table.</summary>
/// <param name="Start">First wave part in the row.</param>
/// <param name="CoreParts">Number of core parts.</param>
[StateGraph]
internal readonly partial record struct PlasmaWaveParts(int Start, int CoreParts);

/// <summary>Committed Power Bomb beam and shot-block glow colour document.</summary>
[StateGraph]
public sealed partial record PowerBombGlowColorDocument
{
    /// <summary>Document schema version.</summary>
    public required int Version { get; init; }

    /// <summary>Pre-explosion glow colours.</summary>
    public required string[] PreExplosion { get; init; }

    /// <summary>Explosion glow colours.</summary>
    public required string[] Explosion { get; init; }
}

/// <summary>Power Bomb glow-colour extraction.</summary>
[StateGraph]
public static partial class PowerBombGlowColorExtractor
{
    /// <summary>
    /// Keeps the low five bits of each byte, so every component lands in 0–31; for example 0x3F
    /// becomes 0x1F (31).
    /// </summary>
    internal const int ComponentMask = 0x1F;

    /// <summary>Extracts Power Bomb glow colours.</summary>
    /// <param name="bus">Source Super Metroid ROM.</param>
    public static byte[] Extract(Cartridge.ISnesAddressSpace bus)
    {
        Core.Ensure.NotNull(bus, nameof(bus));
        return PowerBombGlowColorFile.Write(new PowerBombGlowColorDocument
        {
            Version = PowerBombGlowColorFile.Version, PreExplosion = Read(bus, Core.Samus.Artwork.PowerBombGlowSequence.PreExplosion),
            Explosion = Read(bus, Core.Samus.Artwork.PowerBombGlowSequence.Explosion)
        });
    }

    private static string[] Read(Cartridge.ISnesAddressSpace bus, Core.Samus.Artwork.PowerBombGlowSequence sequence)
    {
        // Each colour is stored as three consecutive bytes, so 16 colours read 48 bytes from the
        // sequence's start.
        var data = Cartridge.RomDataReader.ReadFixedBank(bus, CartridgeTables.PowerBombColorSources.Start(sequence),
            Core.Samus.Artwork.PowerBombGlowColorFormat.Count(sequence) * 3);
        var colours = new string[Core.Samus.Artwork.PowerBombGlowColorFormat.Count(sequence)];
        for (var index = 0; index < colours.Length; index++)
        {
            // Colour 5 takes bytes 15, 16 and 17.
            var offset = index * 3;
            colours[index] = InstalledColourText.Format(new Core.Compatibility.FadeLevelColour(
                data[offset] & ComponentMask, data[offset + 1] & ComponentMask, data[offset + 2] & ComponentMask).ToColour());
        }
        return colours;

    }
}

/// <summary>Power Bomb glow-colour document boundary.</summary>
[StateGraph]
public static partial class PowerBombGlowColorFile
{
    /// <summary>Supported colour format version.</summary>
    public const int Version = 3;

    /// <summary>Installed colour file name.</summary>
    public const string FileName = "power-bomb-glow-colors.json";
    /// <summary>Reads colours.</summary>
    /// <param name="json">JSON stream.</param>
    public static Core.Samus.Artwork.InstalledPowerBombGlowColors Read(Stream json)
    {
        Core.Ensure.NotNull(json, nameof(json));
        var document = JsonAssetDocument.Read<PowerBombGlowColorDocument>(json, ArtworkJson.Options,
            "Power Bomb glow colour");
        // The version is checked before the counts, so an unsupported version is reported even
        // when the counts are also wrong.
        if (document.Version != Version)
        {
            throw new InvalidDataException("Power Bomb glow colours require the supported version.");
        }

        // The counts are fixed here at 16 pre-explosion and 32 explosion colours, and any other
        // length fails to load.
        return new(Compile(document.PreExplosion, 16, "pre-explosion"), Compile(document.Explosion, 32, "explosion"));
    }

    /// <summary>Writes colours.</summary>
    /// <param name="document">Document.</param>
    public static byte[] Write(PowerBombGlowColorDocument document)
        => JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<PowerBombGlowColorDocument>(ArtworkJson.Options));

    private static Core.Assets.RgbColor[] Compile(string[]? source, int count, string name)
    {
        // A missing array and an empty one both throw, since neither matches a positive count.
        if (source is null || source.Length != count)
        {
            throw new InvalidDataException($"Power Bomb {name} requires {count} colours.");
        }

        var colours = new Core.Assets.RgbColor[source.Length];
        for (var index = 0; index < source.Length; index++)
        {
            // The label carries the index, so a parse failure names the bad entry.
            colours[index] = InstalledColourText.ParseOnFadeScale(source[index], $"Power Bomb {name} colour {index}");
        }
        return colours;
    }
}
