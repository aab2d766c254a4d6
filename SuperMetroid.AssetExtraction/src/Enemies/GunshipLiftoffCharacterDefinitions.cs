/*
 * Sets each gunship takeoff frame's required size at 32 × 32 = 1024 bytes.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class GunshipLiftoffCharacterDefinitions
{
    internal const int ByteCount = 32 * 32;
}
