using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Writes the death sequence's palettes (ten palette rows per suit and suitless, the 22 white-out
/// colours and each explosion frame's palette row) into the Samus body's import data, and reads
/// them back for import.
/// </summary>
public static partial class SamusDeathPaletteArtworkFiles
{
    /// <summary>The supported document version.</summary>
    public const int Version = 1;

    /// <summary>The file name in the import data.</summary>
    public const string FileName = "samus-death-palettes.json";

    private const int Rows = 10, WhiteoutColours = 22;

    /// <summary>The document: rows per suit in <see cref="SamusSuitListLayout.Order"/>, then the suitless rows,
    /// the white-out colours and the palette row of each explosion frame in
    /// <see cref="SamusDeathSheetDefinitions.Explosion"/> order.</summary>
    public sealed record Document(int Version, PaletteRgb5[][][] Suited, PaletteRgb5[][] Suitless,
        PaletteRgb5[] Whiteout, int[] ExplosionSteps);

    public static void Extract(ISnesAddressSpace bus, string importData)
    {
        Ensure.NotNull(bus);
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        Directory.CreateDirectory(importData);

        int bank = SamusSourceDefinitions.PaletteBank.Bank;
        // Each suit's ten row pointers follow the previous suit's, in roster order; the suitless
        // pointers come after the three suits.
        var suited = new PaletteRgb5[SamusSuitListLayout.Order.Length][][];
        for (int suit = 0; suit < suited.Length; suit++)
            suited[suit] = RowsAt(SamusSourceDefinitions.SuitPointers.Value + suit * Rows * 2);
        var suitless = RowsAt(SamusSourceDefinitions.SuitlessPointers.Value);
        var whiteout = Colours(SamusSourceDefinitions.DeathWhiteoutShades.Value, WhiteoutColours);
        // One (timer, palette row) byte pair per explosion frame.
        int frames = SamusDeathSheetDefinitions.Explosion.Count;
        byte[] timing = RomDataReader.ReadFixedBank(bus, SamusSourceDefinitions.DeathExplosionTimingAndPaletteIndices.Value, frames * 2);
        var steps = new int[frames];
        for (int frame = 0; frame < frames; frame++)
            steps[frame] = timing[frame * 2 + 1];

        File.WriteAllBytes(Path.Combine(importData, FileName), JsonSerializer.SerializeToUtf8Bytes(
            new Document(Version, suited, suitless, whiteout, steps), AssetExtractionJson.Info<Document>(ArtworkJson.Options)));

        PaletteRgb5[][] RowsAt(int pointers)
        {
            byte[] words = RomDataReader.ReadFixedBank(bus, pointers, Rows * 2);
            var rows = new PaletteRgb5[Rows][];
            for (int row = 0; row < Rows; row++)
                rows[row] = Colours((int)SnesAddress.InBank(bank, LittleEndianBytes.Word(words[row * 2], words[row * 2 + 1])),
                    InstalledSamusDeathPalettes.ColorCount);
            return rows;
        }

        PaletteRgb5[] Colours(int address, int count)
        {
            byte[] bytes = RomDataReader.ReadFixedBank(bus, address, count * 2);
            var colours = new PaletteRgb5[count];
            for (int index = 0; index < count; index++)
                colours[index] = PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(
                    LittleEndianBytes.Word(bytes[index * 2], bytes[index * 2 + 1])));
            return colours;
        }
    }

    /// <exception cref="InvalidDataException">The document is corrupt, of another version or of another shape.</exception>
    public static InstalledSamusDeathPalettes LoadForImport(string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        string path = Path.Combine(importData, FileName);
        var document = JsonAssetDocument.Read<Document>(File.ReadAllBytes(path), ArtworkJson.Options, "Samus death palettes " + path);
        if (document.Version != Version || document.Suited is null || document.Suited.Length != SamusSuitListLayout.Order.Length
            || document.Suitless is null || document.Whiteout is null || document.ExplosionSteps is null
            || document.ExplosionSteps.Length != SamusDeathSheetDefinitions.Explosion.Count)
            throw new InvalidDataException($"Samus death palettes {path} are not of the supported version and shape.");
        var suited = new Dictionary<SamusSuit, RgbColor[][]>();
        for (int suit = 0; suit < SamusSuitListLayout.Order.Length; suit++)
            suited[SamusSuitListLayout.Order[suit]] = Rows(document.Suited[suit]);
        var steps = new Dictionary<SamusDeathExplosionFrame, int>();
        for (int frame = 0; frame < document.ExplosionSteps.Length; frame++)
            steps[SamusDeathSheetDefinitions.Explosion[frame]] = document.ExplosionSteps[frame];
        // The installed palettes check the row counts, the row lengths and the steps' range.
        return new InstalledSamusDeathPalettes(suited, Rows(document.Suitless), Colours(document.Whiteout), steps);

        RgbColor[][] Rows(PaletteRgb5[][]? rows) =>
            rows is null ? throw new InvalidDataException($"Samus death palettes {path} miss a palette table.") : [.. rows.Select(Colours)];

        RgbColor[] Colours(PaletteRgb5[]? row)
        {
            if (row is null || row.Any(colour => colour is null || (uint)colour.Red > PaletteRgb5.MaximumComponent
                || (uint)colour.Green > PaletteRgb5.MaximumComponent || (uint)colour.Blue > PaletteRgb5.MaximumComponent))
                throw new InvalidDataException($"Samus death palettes {path} hold a colour outside RGB5.");
            return [.. row.Select(colour => colour.ToRgbColor())];
        }
    }
}
