/*
 * Checks installed file formats by round trip: wave clips are written and read back, Zebetite
 * colours are extracted from a built image and resolved, and projectile trail documents are
 * written and loaded. In each case a malformed or mismatched input is refused with an
 * InvalidDataException.
 */
using System.Text;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Audio;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.AssetExtraction;

public class InstalledFileFormatTests
{
    [Fact]
    public void AudioClipsAreStereoSixteenBitWaveFiles()
    {
        short[] samples = [0, 1, -1, short.MaxValue, short.MinValue, 1234];
        byte[] file = PcmWaveFile.Encode(32040, samples);

        Assert.Equal("RIFF", Encoding.ASCII.GetString(file, 0, 4));
        Assert.Equal("WAVE", Encoding.ASCII.GetString(file, 8, 4));
        // A 44-byte header, then two bytes per sample; the six samples make three stereo frames.
        Assert.Equal(44 + samples.Length * 2, file.Length);
        var (rate, read) = PcmWaveFile.ReadStereoPcm16(file, "test clip");
        Assert.Equal(32040, rate);
        Assert.Equal(samples, read);
    }

    [Fact]
    public void AWaveFileThatIsNotStereoPcmIsRefused()
    {
        byte[] file = PcmWaveFile.Encode(32040, [0, 0]);
        // Byte 22 holds the header's channel count.
        file[22] = 1; // one channel
        Assert.Throws<InvalidDataException>(() => PcmWaveFile.ReadStereoPcm16(file, "mono clip"));
        // Three bytes are too short to hold a header at all.
        Assert.Throws<InvalidDataException>(() => PcmWaveFile.ReadStereoPcm16([1, 2, 3], "not a clip"));
    }

    [Fact]
    public void ZebetiteColoursAreInstalledFromTheCartridgeAndReadBack()
    {
        // Eight pulse frames of two colours each, frame after frame.
        ushort[] words = [.. Enumerable.Range(0, 16).Select(index => (ushort)(index * 0x0421))];
        var bus = new TestCartridge(0x30).Words(0xA6, 0xFD87, words).Bus();

        byte[] installed = ZebetiteColorFile.Extract(bus);
        var catalog = ZebetiteColorFile.Read(new MemoryStream(installed, writable: false));

        for (int frame = 0; frame < 8; frame++)
            for (int colour = 0; colour < 2; colour++)
                Assert.Equal(ColourWordCodec.FromWord(words[frame * 2 + colour]), catalog.Resolve(frame, colour));
    }

    [Fact]
    public void AnInstalledColourFileOfAnotherVersionIsRefused()
    {
        var bus = new TestCartridge(0x30).Bus();
        // Rewrites the version field in the extracted JSON text from 1 to 2 before reading.
        string json = Encoding.UTF8.GetString(ZebetiteColorFile.Extract(bus)).Replace("\"version\": 1", "\"version\": 2");
        Assert.Throws<InvalidDataException>(() => ZebetiteColorFile.Read(new MemoryStream(Encoding.UTF8.GetBytes(json))));
    }

    [Fact]
    public void ProjectileTrailsReadEachFrameAsItsSheetTileAndRefuseATileOffTheSheet()
    {
        // Every installed trail frame gets the same appearance; only the tile column changes
        // between calls.
        static byte[] Trails(int column) => InstalledProjectileTrails.Write(new ProjectileTrailDocument
        {
            Version = ProjectileTrailVisualDefinitions.Version,
            Frames = SuperMetroid.AssetExtraction.Samus.ProjectileTrailFrameKeys.Installed.ByIdentity.Values.ToDictionary(key => key, _ => new ProjectileTrailAppearance
            {
                TileColumn = column, TileRow = 2, Palette = 3, Depth = ActorDepth.BehindRoom, FlipX = true, FlipY = false,
            }),
        });

        var trails = InstalledProjectileTrails.Load(new MemoryStream(Trails(5)));
        SpritePart part = trails.Resolve(Enum.GetValues<ProjectileTrailFrame>()[0]);
        // The character is row × 16 + column, so row 2, column 5 gives 37.
        Assert.Equal(2 * 16 + 5, part.Character);
        // FlipX alone gives a horizontal flip.
        Assert.Equal(PictureFlip.Horizontal, part.Flip);
        Assert.Equal(3, part.Palette);
        // Column 16 is past a sixteen-tile row, so loading is refused.
        Assert.Throws<InvalidDataException>(() => InstalledProjectileTrails.Load(new MemoryStream(Trails(16))));
    }
}
