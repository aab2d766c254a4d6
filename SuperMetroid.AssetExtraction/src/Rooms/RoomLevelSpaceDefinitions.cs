/*
 * Holds two constants: a 16-bit fill word and a count of words.
 */
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class RoomLevelSpaceDefinitions
{
    internal const ushort PrefillWord = 0x8000;
    internal const int PrefilledWordCount = 12800;
}
