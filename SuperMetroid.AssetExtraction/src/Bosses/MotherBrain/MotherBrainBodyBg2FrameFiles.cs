/*
 * Builds Mother Brain's body BG2 frame data by passing this boss's frame definitions, with fixed
 * numeric arguments, a label and a flag, to the shared enemy BG2 frame extractor.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Enemies;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

internal static partial class MotherBrainBodyBg2FrameFiles
{
    internal static byte[] Extract(ISnesAddressSpace bus)
    {
        return EnemyBg2FrameFiles.Extract(
            bus,
            MotherBrainBodyBg2FrameDefinitions.Frames,
            3,
            10,
            "Mother Brain body",
            true);
    }
}
