namespace SuperMetroid.AssetExtraction.Rooms.Artwork;

/// <summary>The size rules of an installed 4bpp character picture.</summary>
internal static partial class RoomCharacterAtlasFormat
{
    internal const int TileBytes = 32;

    /// <summary>The most characters one background character set addresses.</summary>
    internal const int MaximumTiles = 1024;

    /// <summary>The characters <paramref name="byteCount"/> bytes hold, which must be whole, at least one and at most 1024.</summary>
    internal static int ValidateTileCount(int byteCount)
    {
        if (byteCount <= 0 || byteCount % TileBytes != 0 || byteCount / TileBytes > MaximumTiles)
            throw new InvalidDataException($"{byteCount} bytes are not 1 to {MaximumTiles} whole 4bpp characters.");
        return byteCount / TileBytes;
    }
}
