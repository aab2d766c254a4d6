/*
 * Extract reads Norfair Ridley's initial row from the cartridge bus, derives the reveal steps from
 * it in memory and passes the document to Write, so the file's reveal rows are computed rather
 * than read. Read is the reverse path: it parses the JSON, checks the version and the reveal step
 * count, then compiles each row into colours.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.Ridley;

/// <summary>
/// Extracts, writes and reads Norfair Ridley's colours: its two initial rows as the cartridge
/// stores them, and the reveal that fades the first row's colours 1 to 14 in from black over
/// fifteen steps, step <c>s</c> showing each channel at <c>(s + 1) / 16</c> of its level.
/// </summary>
public static partial class NorfairRidleyColorFile
{
    public const string FileName = "norfair-ridley-colors.json";
    internal const int Version = 1;
    private const int InitialColors = 32, RevealSteps = 15, RevealColors = 14, FadeLevels = 16;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        PaletteRgb5[] initial = CartridgePaletteImporter.ReadRgb5(bus, EnemySourceDefinitions.NorfairRidleyInitialColors, InitialColors);
        // Integer division truncates, so a channel at 31 shows 1 at step 0 (31 × 1 / 16) and 29 at
        // step 14 (31 × 15 / 16). The last step therefore never reaches the stored level.
        return Write(new NorfairRidleyColorDocument
        {
            Version = Version,
            Initial = initial,
            Reveal = [.. Enumerable.Range(0, RevealSteps).Select(step => initial.Skip(1).Take(RevealColors).Select(colour => new PaletteRgb5
            {
                Red = colour.Red * (step + 1) / FadeLevels,
                Green = colour.Green * (step + 1) / FadeLevels,
                Blue = colour.Blue * (step + 1) / FadeLevels,
            }).ToArray())],
        });
    }

    public static byte[] Write(NorfairRidleyColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<NorfairRidleyColorDocument>(ArtworkJson.Options));

    public static NorfairRidleyColorCatalog Read(Stream json)
    {
        var document = JsonAssetDocument.Read<NorfairRidleyColorDocument>(json, ArtworkJson.Options, "Norfair Ridley color");
        // A missing Reveal array fails this pattern just as a wrong step count does.
        if (document.Version != Version || document.Reveal is not { Length: RevealSteps })
            throw new InvalidDataException($"Norfair Ridley colors require version {Version} and {RevealSteps} reveal steps.");
        // The initial row is checked against 32 colours and each reveal step against 14, with its
        // index in the name.
        return new NorfairRidleyColorCatalog(
            Rgb5Rows.Compile(document.Initial, InitialColors, "Norfair Ridley initial"),
            [.. document.Reveal.Select((step, index) => Rgb5Rows.Compile(step, RevealColors, $"Norfair Ridley reveal step {index}"))]);
    }
}
