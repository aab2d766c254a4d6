/*
 * Builds Phantoon's BG2 frame file bytes by passing its frame definitions to the shared enemy BG2
 * extractor.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Enemies;

namespace SuperMetroid.AssetExtraction.Bosses;

internal static partial class PhantoonBg2FrameFiles
{
    internal static byte[] Extract(ISnesAddressSpace bus)
    {
        // The wrapper does no work of its own and only fixes Phantoon's arguments.
        return EnemyBg2FrameFiles.Extract(
            bus,
            PhantoonBg2FrameDefinitions.Frames,
            5,
            2,
            "Phantoon",
            false);
    }
}
