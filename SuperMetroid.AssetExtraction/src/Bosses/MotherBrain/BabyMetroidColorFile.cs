/*
 * Extracts the Baby Metroid's colours from the cartridge, writes them as JSON and reads them back
 * into a BabyMetroidColorCatalog. The normal cycle is a run of frames stored back to back from one
 * address. The target rows come from the addresses in TargetSources and are keyed by the target's
 * enum name. Read checks the version and the frame count, turns each stored name back into a
 * BabyMetroidColorTarget, and compiles every row to its fixed length.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>Extracts, writes and reads the Baby Metroid's colours.</summary>
public static partial class BabyMetroidColorFile
{
    public const string FileName = "shitroid-colors.json";
    /// <summary>
    /// Extract writes this version and Read accepts no other.
    /// </summary>
    internal const int Version = 1;

    /// <summary>
    /// Extract always writes exactly these three targets. Read accepts whichever defined targets
    /// the file lists.
    /// </summary>
    private static readonly IReadOnlyDictionary<BabyMetroidColorTarget, int> TargetSources = new Dictionary<BabyMetroidColorTarget, int>
    {
        [BabyMetroidColorTarget.Sidehopper] = MotherBrainSourceDefinitions.BabyMetroidEnemy.SidehopperTarget,
        [BabyMetroidColorTarget.BabyMetroid] = MotherBrainSourceDefinitions.BabyMetroidEnemy.BabyMetroidTarget,
        [BabyMetroidColorTarget.DeadSidehopper] = MotherBrainSourceDefinitions.BabyMetroidEnemy.DeadSidehopperTarget,
    };

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        // Two bytes per colour, so frame n starts at NormalCycle + n * NormalColorsPerFrame * 2.
        int frameBytes = BabyMetroidColorDefinitions.NormalColorsPerFrame * 2;
        return Write(new BabyMetroidColorDocument(
            Version,
            [.. Enumerable.Range(0, BabyMetroidColorDefinitions.NormalFrameCount).Select(frame =>
                CartridgePaletteImporter.ReadRgb5(bus, MotherBrainSourceDefinitions.BabyMetroidEnemy.NormalCycle + frame * frameBytes,
                    BabyMetroidColorDefinitions.NormalColorsPerFrame))],
            TargetSources.ToDictionary(target => target.Key.ToString(), target =>
                CartridgePaletteImporter.ReadRgb5(bus, target.Value, BabyMetroidColorDefinitions.TargetColorCount))));
    }

    public static byte[] Write(BabyMetroidColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<BabyMetroidColorDocument>(ArtworkJson.Options));

    public static BabyMetroidColorCatalog Read(Stream json)
    {
        var document = JsonAssetDocument.Read<BabyMetroidColorDocument>(json, ArtworkJson.Options, "Baby Metroid color");
        // Normal must hold exactly NormalFrameCount frames. Targets may be empty but not null.
        if (document.Version != Version || document.Normal is not { Length: BabyMetroidColorDefinitions.NormalFrameCount } || document.Targets is null)
            throw new InvalidDataException("Baby Metroid colors require the supported version and eight normal frames.");
        var targets = new Dictionary<BabyMetroidColorTarget, Core.Assets.RgbColor[]>();
        foreach (var (name, colours) in document.Targets)
        {
            // Enum.TryParse also accepts a number in place of a name. IsDefined then refuses a
            // number that no member carries, while a number that matches a member's value passes.
            if (!Enum.TryParse(name, out BabyMetroidColorTarget target) || !Enum.IsDefined(target))
                throw new InvalidDataException($"Baby Metroid colors name no target {name}.");
            // Dictionary.Add throws ArgumentException when two stored names resolve to the same
            // target, for example a name and that member's number.
            targets.Add(target, Rgb5Rows.Compile(colours, BabyMetroidColorDefinitions.TargetColorCount, $"Baby Metroid {name}"));
        }

        // Each frame's index goes into its label, so a wrong-length frame is named in the error.
        return new BabyMetroidColorCatalog(
            [.. document.Normal.Select((frame, index) => Rgb5Rows.Compile(frame, BabyMetroidColorDefinitions.NormalColorsPerFrame, $"Baby Metroid normal frame {index}"))],
            targets);
    }
}
