using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// An ending Mode-7 picture: its tilemap of eight-bit character indexes and the number of
/// characters it draws from.
/// </summary>
public abstract partial class EndingFloorSceneArtwork
{
    private protected EndingFloorSceneArtwork(byte[] map, int characterCount)
    {
        Map = Ensure.NotNull(map, nameof(map));
        CharacterCount = characterCount;
    }

    /// <summary>The tilemap, one character index a cell, row by row.</summary>
    public ReadOnlyMemory<byte> Map { get; }

    /// <summary>How many 8x8 characters the picture's character set holds.</summary>
    public int CharacterCount { get; }
}
