using SuperMetroid.Tests.AssetExtraction;

namespace SuperMetroid.Tests.Start;

/// <summary>
/// A whole cartridge image for <c>install</c>, built here: three MiB of LoROM banks holding, at the
/// addresses the extractors read, tables of the test's own making; every other byte is zero.
/// </summary>
internal static class InstallCartridge
{
    internal static byte[] Build()
    {
        var cartridge = new TestCartridge(0x60);
        // The intro's falling egg-shell pieces step through a gravity table of 16.16 records at
        // $8B:AA02, one per frame: here the speed grows by an eighth of a pixel a frame.
        for (int frame = 0; frame < 0x40; frame++)
            cartridge.Words(0x8B, 0xAA02 + frame * 4, (ushort)((frame + 1) >> 3), (ushort)(((frame + 1) & 7) << 13));
        return cartridge.Image;
    }
}
