/*
 * Extracts Crocomire's BG2 frames from the cartridge bus by passing its frame definitions and
 * their version to the shared enemy extractor, together with 10, the "Crocomire" label and true.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Enemies;

namespace SuperMetroid.AssetExtraction.Bosses;

internal static partial class CrocomireBg2FrameFiles
{
    /// <summary>Extracts every named Crocomire BG2 frame from the cartridge.</summary>
    internal static byte[] Extract(ISnesAddressSpace bus)
    {
        return EnemyBg2FrameFiles.Extract(
            bus,
            CrocomireBg2FrameDefinitions.Frames,
            CrocomireBg2FrameDefinitions.Version,
            10,
            "Crocomire",
            true);
    }
}
