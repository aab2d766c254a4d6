using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>
/// The reward icon's Mode-7 floor: its tilemap and its character bytes, two bytes a cell, the
/// second of each pair being the character the floor reads.
/// </summary>
public sealed partial class EndingRewardIconCharacters : EndingFloorSceneArtwork
{
    internal EndingRewardIconCharacters(byte[] map, byte[] bytes)
        : base(map, Ensure.NotNull(bytes, nameof(bytes)).Length / 64)
    {
        Bytes = bytes;
    }

    /// <summary>The character bytes as the icon's chunks load them.</summary>
    public ReadOnlyMemory<byte> Bytes { get; }
}
