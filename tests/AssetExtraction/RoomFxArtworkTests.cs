using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.Tests.AssetExtraction;

public class RoomFxArtworkTests
{
    [Fact]
    public void BlockAnimationAtlasIsInstalledFromTheCartridgeAndEachPictureReadsBackFromItsSource()
    {
        // Bank 0x87 holds every block animation's pictures: a byte pattern that differs along the bank.
        byte[] bank = [.. Enumerable.Range(0, 0x8000).Select(index => (byte)(index * 31 % 251))];
        var cartridge = new TestCartridge(0x10).At(0x87, 0x8000, bank);

        RoomFxBlockAnimationAtlas atlas = RoomFxBlockAnimationAtlasPng.Read(
            new MemoryStream(RoomFxBlockAnimationAtlasExtractor.Extract(cartridge.Bus())));

        // Lava's third picture: 64 bytes, two pictures after its first at 0xA564.
        Assert.True(atlas.TryResolve(new AnimatedTileImage(BlockAnimation.Lava, 2), 64, out var lava));
        Assert.Equal(bank.AsSpan(0xA564 + 128 - 0x8000, 64).ToArray(), lava.ToArray());
        // The rightward treadmill plays the leftward one's pictures backwards: its first frame is picture 3.
        AnimatedTileImage treadmill = BlockAnimation.WreckedShipTreadmillRightwards.TreadmillImage(0);
        Assert.True(atlas.TryResolve(treadmill, 32, out var rolled));
        Assert.Equal(bank.AsSpan(0x8E64 + 3 * 32 - 0x8000, 32).ToArray(), rolled.ToArray());
    }

    [Fact]
    public void Layer3PagesAreInstalledFromTheCartridgeAndResolvedByEffect()
    {
        // The pointer table in bank 0x83 gives each effect's page in bank 0x8A, at the effect's selector.
        (RoomFxType Type, int Selector)[] drawn =
        [
            (RoomFxType.Lava, 0x02), (RoomFxType.Acid, 0x04), (RoomFxType.Water, 0x06), (RoomFxType.Spores, 0x08),
            (RoomFxType.Rain, 0x0A), (RoomFxType.Fog, 0x0C), (RoomFxType.TourianEntranceStatue, 0x26),
        ];
        var cartridge = new TestCartridge(0x10);
        var pages = new Dictionary<RoomFxType, ushort[]>();
        for (int page = 0; page < drawn.Length; page++)
        {
            int offset = 0x8000 + page * 0x840;
            pages[drawn[page].Type] = [.. Enumerable.Range(0, 1056).Select(index => (ushort)(page * 0x2000 + index))];
            cartridge.Words(0x83, 0xABF0 + drawn[page].Selector, (ushort)offset).Words(0x8A, offset, pages[drawn[page].Type]);
        }

        RoomFxLayer3Pages installed = RoomFxLayer3Pages.Load(
            new MemoryStream(RoomFxLayer3TilemapExtractor.Extract(cartridge.Bus())));

        Assert.Equal(pages[RoomFxType.Rain], BackgroundTileWords.ToWords(installed.Resolve(RoomFxType.Rain).Span));
        Assert.Equal(pages[RoomFxType.TourianEntranceStatue],
            BackgroundTileWords.ToWords(installed.Resolve(RoomFxType.TourianEntranceStatue).Span));
        // An effect that draws nothing on layer 3 has no page.
        Assert.Throws<InvalidDataException>(() => installed.Resolve(RoomFxType.CeresHaze));
    }

    [Fact]
    public void BlendPalettesAreReadBackUnderTheTintsCoreShades()
    {
        // The installed document holds one blend per tint Core shades a room with, under that tint's key.
        RoomEffectTint[] tints =
        [
            RoomEffectTint.Lava, RoomEffectTint.LandingSiteRain, RoomEffectTint.IndigoMaridiaWater, RoomEffectTint.WaterAndAcid,
            RoomEffectTint.Fog, RoomEffectTint.TealMaridiaWater, RoomEffectTint.GreenMaridiaWater, RoomEffectTint.PurpleMaridiaWater,
        ];
        var blends = tints.Select((tint, index) => (Key: RoomEffectTintKeys.Installed.Of(tint), Inks: Enumerable.Range(0, 3)
            .Select(ink => new PaletteRgb5 { Red = index, Green = ink, Blue = 31 - index }).ToArray())).ToDictionary();

        var read = RoomFxPaletteBlendFile.Read(new MemoryStream(RoomFxPaletteBlendFile.Write(new() { Version = 3, Blends = blends })));

        Assert.Equal(blends["landing-site-rain"].Select(ink => ink.ToRgbColor()), read.Inks(RoomEffectTint.LandingSiteRain));
    }
}
