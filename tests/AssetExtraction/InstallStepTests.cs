using SuperMetroid.AssetExtraction.Audio;
using SuperMetroid.AssetExtraction.Audio.Synthesis;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;

namespace SuperMetroid.Tests.AssetExtraction;

/// <summary>Install steps run on cartridge images the tests build, and read back through their loaders.</summary>
public sealed class InstallStepTests : IDisposable
{
    private readonly string directory = Directory.CreateTempSubdirectory("install-step-").FullName;

    public void Dispose() => Directory.Delete(directory, recursive: true);

    /// <summary>Palette rows at $9B:C000, one colour word per (table, row, colour), each pointed at by its table.</summary>
    private static TestCartridge DeathPalettes(byte explosionRow)
    {
        var cartridge = new TestCartridge(0x20);
        // Three suits and the suitless table, ten rows each; row r of table t at $C000 + (10t + r) * 32,
        // colour c of it the word 4t + c (every colour within RGB5).
        for (int table = 0; table < 4; table++)
            for (int row = 0; row < 10; row++)
            {
                ushort at = (ushort)(0xC000 + (table * 10 + row) * 0x20);
                cartridge.Words(0x9B, 0xB7D3 + (table * 10 + row) * 2, at);
                cartridge.Words(0x9B, at, [.. Enumerable.Range(0, 16).Select(colour => (ushort)(table * 4 + colour + row * 0x20))]);
            }
        // Nine (timer, row) pairs: frame f shows row f, the last frame the given row.
        for (int frame = 0; frame < 9; frame++)
            cartridge.At(0x9B, 0xB823 + frame * 2, 8, frame == 8 ? explosionRow : (byte)frame);
        cartridge.Words(0x9B, 0xB835, [.. Enumerable.Range(0, 22).Select(shade => (ushort)(0x7C00 | shade))]);
        return cartridge;
    }

    [Fact]
    public void DeathPalettesAreReadThroughTheirPointersAndLoadBack()
    {
        SamusDeathPaletteArtworkFiles.Extract(DeathPalettes(explosionRow: 9).Bus(), directory);

        var palettes = SamusDeathPaletteArtworkFiles.LoadForImport(directory);

        Assert.Equal(ColourWordCodec.FromWord(1 * 4 + 5 + 2 * 0x20), palettes.SuitedColor(SamusSuit.Varia, 2, 5));
        Assert.Equal(ColourWordCodec.FromWord(3 * 4 + 15 + 9 * 0x20), palettes.SuitlessColor(9, 15));
        Assert.Equal(ColourWordCodec.FromWord(0x7C00 | 21), palettes.WhiteoutColor(21));
        Assert.Equal(9, palettes.Steps.ExplosionShade(SamusDeathSheetDefinitions.Explosion[8]).Step);
    }

    [Fact]
    public void ADeathExplosionNamingARowPastTheTenIsRefused()
    {
        SamusDeathPaletteArtworkFiles.Extract(DeathPalettes(explosionRow: 10).Bus(), directory);

        Assert.Throws<InvalidDataException>(() => SamusDeathPaletteArtworkFiles.LoadForImport(directory));
    }

    [Fact]
    public void AudioUploadStreamsAreCopiedAcrossBankEndsUpToTheirZeroLength()
    {
        // Lower Norfair's stream at $D4:F420: one record of $BE0 bytes, whose last four bytes lie past $D4:FFFF
        // at $D5:8000, then the zero length.
        var cartridge = new TestCartridge(0x60)
            .Words(0xD4, 0xF420, 0x0BE0, 0x0500)
            .At(0xD5, 0x8000, 1, 2, 3, 4, 0, 0);
        ExtractedAudioAssetCatalog.Extract(cartridge.Bus(), directory);

        var catalog = ExtractedAudioAssetCatalog.Load(directory);

        byte[] stream = catalog.GetUpload(AudioBank.LowerNorfair).ToArray();
        Assert.Equal(4 + 0x0BE0 + 2, stream.Length);
        Assert.Equal(new byte[] { 1, 2, 3, 4, 0, 0 }, stream[^6..]);
        Assert.Equal(new byte[] { 0, 0 }, catalog.GetUpload(AudioBank.Credits).ToArray());
    }
}
