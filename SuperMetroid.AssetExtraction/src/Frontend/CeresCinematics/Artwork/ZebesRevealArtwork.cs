using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;

/// <summary>Zebes reveal: the tiles and tilemap behind the title page's wipe.</summary>
public sealed partial class ZebesRevealArtwork : IStateGraphNode
{
    /// <summary>
    /// Private, so every instance passes through Of and its size check.
    /// </summary>
    private ZebesRevealArtwork(RoomBackgroundTilemapAtlas map, RoomCharacterAtlas characters)
    {
        Map = map;
        Characters = characters;
    }

    /// <summary>The background tilemap.</summary>
    public RoomBackgroundTilemapAtlas Map { get; }

    /// <summary>The tiles' character data.</summary>
    public RoomCharacterAtlas Characters { get; }

    /// <summary>Checked reveal artwork.</summary>
    public static ZebesRevealArtwork Of(RoomBackgroundTilemapAtlas map, RoomCharacterAtlas characters)
    {
        // Null checks come first, because the size check below reads characters.Characters.
        Ensure.NotNull(map, nameof(map));
        Ensure.NotNull(characters, nameof(characters));
        // 256 tiles of 64 bytes each, which is 8 bits per pixel for an 8x8 tile, makes 16384
        // bytes. Any other size is rejected before an instance exists.
        if (characters.Characters.Length != ZebesRevealArtworkFormat.CharacterByteCount)
            throw new InvalidDataException(
                $"Zebes reveal characters hold {characters.Characters.Length} bytes; expected {ZebesRevealArtworkFormat.CharacterByteCount}.");

        return new ZebesRevealArtwork(map, characters);
    }
}

/// <summary>Rendered file names for <see cref="ZebesRevealArtwork" />.</summary>
public static partial class ZebesRevealArtworkFormat
{
    /// <summary>The tilemap file name.</summary>
    public const string MapFileName = "zebes-reveal-tilemap.json";

    /// <summary>The character sheet's file name.</summary>
    public const string CharacterFileName = "zebes-reveal-characters.png";

    /// <summary>One background map: 32x32 words.</summary>
    public const int MapByteCount = 2 * 32 * 32;

    /// <summary>The characters' byte count: 256 tiles of 64 bytes.</summary>
    public const int CharacterByteCount = 256 * 64;
}
