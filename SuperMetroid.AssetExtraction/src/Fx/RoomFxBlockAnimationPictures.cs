using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>SNES-native CHR/VRAM mapping from room-FX pictures into the imported proper-resolution atlas.</summary>
internal static partial class RoomFxBlockAnimationPictures
{
    /// <summary>
    /// In the order the enum values are declared, the order the statue's tiles follow.
    /// </summary>
    private static readonly IReadOnlyList<TourianStatueBlockPicture> StatuePictureOrder =
        System.Enum.GetValues<TourianStatueBlockPicture>();

    internal static IReadOnlyList<TourianStatueBlockPicture> TourianStatuePictures => StatuePictureOrder;

    internal static TourianStatueTileWindow TourianStatueWindow(TourianStatue statue) => TourianStatueTileStripDefinitions.Windows.TryGetValue(statue, out TourianStatueTileWindow value)
        ? value : throw new InvalidDataException($"Unknown Tourian statue {statue}.");

    internal static int TourianStatueFirstTile(TourianStatue statue, TourianStatueBlockPicture picture)
    {
        TourianStatueTileWindow window = TourianStatueWindow(statue);
        // EyesBright, EyesDim and EyesDark sit back to back, each window.Tiles long. With First 10 and
        // Tiles 4 they start at tiles 10, 14 and 18. Released has its own start tile.
        return picture switch
        {
            TourianStatueBlockPicture.EyesBright => window.First,
            TourianStatueBlockPicture.EyesDim => window.First + window.Tiles,
            TourianStatueBlockPicture.EyesDark => window.First + 2 * window.Tiles,
            TourianStatueBlockPicture.Released => window.Released,
            _ => throw new InvalidDataException($"Undefined TourianStatueBlockPicture {picture}."),
        };
    }

    /// <summary>
    /// A 2bpp tile is 16 bytes.
    /// </summary>
    internal static int TourianStatuePictureByteCount(TourianStatue statue) => TourianStatueWindow(statue).Tiles * 16;

    /// <summary>Resolve one non-wrapping animation picture by identity and source byte length.</summary>
    internal static bool TryResolve(this RoomFxBlockAnimationAtlas atlas, AnimatedTileImage image, int byteCount, out ReadOnlyMemory<byte> data)
    {
        // Offsets add up in the order Segments lists them, so that list must follow the atlas
        // layout.
        int offset = 0;
        foreach (RoomFxAtlasSegment segment in RoomFxBlockAnimationAtlasFile.Segments)
        {
            if (segment is RoomFxAtlasSegment.Image picture && picture.Picture == image)
            {
                // A wrong size throws; false is returned only when the picture is absent.
                if (byteCount != segment.ByteCount)
                    throw new InvalidDataException($"Room-FX picture {image} requires {segment.ByteCount} bytes, not {byteCount}.");
                data = atlas.characters.AsMemory(offset, byteCount);
                return true;
            }

            offset += segment.ByteCount;
        }

        data = default;
        return false;
    }

    internal static ReadOnlyMemory<byte> TourianStatuePicture(this RoomFxBlockAnimationAtlas atlas, TourianStatue statue, TourianStatueBlockPicture picture)
    {
        // Statue tile numbers start 97 tiles (1552 bytes) into the atlas. First tile 3 reads from
        // (97 + 3) * 16 = 1600.
        int offset = (97 + RoomFxBlockAnimationPictures.TourianStatueFirstTile(statue, picture)) * 16;
        return atlas.characters.AsMemory(offset, RoomFxBlockAnimationPictures.TourianStatuePictureByteCount(statue));
    }
}
