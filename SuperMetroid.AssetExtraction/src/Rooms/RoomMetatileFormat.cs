using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>The names and size rules of the installed block sets.</summary>
internal static partial class RoomMetatileFormat
{
    /// <summary>A block is four tilemap words.</summary>
    internal const int BlockBytes = 8;

    /// <summary>The most blocks a set addresses: a level word's block number is ten bits.</summary>
    internal const int MaximumBlocks = 1024;

    internal const string CreFileName = "room-blocks-cre.json";

    internal static string FileName(RoomBlockSet set) =>
        "room-blocks-" + InstalledArtworkNames.Hyphenated(RoomBlockSetKeys.Installed.Of(set)) + ".json";

    /// <summary>The blocks <paramref name="byteCount"/> bytes hold, which must be whole, at least one and at most 1024.</summary>
    internal static int ValidateBlockCount(int byteCount)
    {
        if (byteCount <= 0 || byteCount % BlockBytes != 0 || byteCount / BlockBytes > MaximumBlocks)
            throw new InvalidDataException($"{byteCount} bytes are not 1 to {MaximumBlocks} whole blocks.");
        return byteCount / BlockBytes;
    }
}
