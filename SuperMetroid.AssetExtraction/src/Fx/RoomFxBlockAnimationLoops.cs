/*
 * Maps each frame of a room-FX block animation onto a picture in the imported atlas. The extension
 * members on BlockAnimation read frame lists from BlockAnimationLoops, and they read picture
 * counts and byte lengths from the two definition tables. They throw InvalidDataException when an
 * animation has no entry. Frames past the picture count reuse earlier pictures in reverse order,
 * so the loop plays forward and then back. The rightward treadmill has no pictures of its own and
 * reads the leftward ones backwards.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>Maps room-FX block animation frames to the pictures held in the imported atlas.</summary>
public static partial class RoomFxBlockAnimationLoops
{
    public const int TreadmillFrameByteCount = 32;
    public const int TourianStatueStripByteCount = 1536;

    /// <summary>
    /// Returns the animation unchanged when it has a loop and throws otherwise, so callers can
    /// chain a table lookup onto it.
    /// </summary>
    internal static BlockAnimation Require(BlockAnimation animation) => BlockAnimationLoops.HasLoop(animation)
        ? animation
        : throw new InvalidOperationException($"{animation} has no block animation loop.");

    extension(BlockAnimation loop)
    {
        internal IReadOnlyList<TimedArtworkFrame> Frames => BlockAnimationLoops.Frames(loop);

        // The count must be at least 1 and no more than the number of frames, or the
        // forward-and-back mapping in Image has nothing to reflect.
        internal int ImageCount => RoomFxBlockAnimationPictureCountDefinitions.PictureCounts.TryGetValue(loop, out int value)
            ? value > 0 && value <= loop.Frames.Count ? value : throw new InvalidDataException($"{loop} shows {value} pictures over {loop.Frames.Count} frames.")
            : throw new InvalidDataException($"{loop} has no pictures in the room-FX atlas.");

        internal int PictureByteCount => RoomFxBlockAnimationPictureSizeDefinitions.PictureByteCounts.TryGetValue(loop, out int value) ? value
            : throw new InvalidDataException($"{loop} has no pictures in the room-FX atlas.");

        internal IEnumerable<AnimatedTileImage> Images => Enumerable.Range(0, loop.ImageCount).Select(index => new AnimatedTileImage(loop, index));

        internal AnimatedTileImage Image(int frameIndex)
        {
            // Casting to uint rejects negative indexes and indexes that are too large in a single
            // comparison.
            if (unchecked((uint)frameIndex) >= (uint)loop.Frames.Count) throw new InvalidDataException($"Room-FX object {loop} has no artwork frame {frameIndex}.");
            int count = loop.ImageCount;
            // With Lava's 5 pictures, frames 0 to 4 map straight across, frame 5 maps to 2*4-5=3,
            // and frame 8 maps to 0.
            return new(loop, frameIndex < count ? frameIndex : 2 * (count - 1) - frameIndex);
        }

        internal AnimatedTileImage TreadmillImage(int frameIndex)
        {
            if (unchecked((uint)frameIndex) >= (uint)loop.Frames.Count) throw new ArgumentOutOfRangeException(nameof(frameIndex));
            // For the rightward treadmill, frame 0 maps to the leftward treadmill's last picture
            // and each later frame steps back one picture.
            return loop switch
            {
                BlockAnimation.WreckedShipTreadmillLeftwards => new(BlockAnimation.WreckedShipTreadmillLeftwards, frameIndex),
                BlockAnimation.WreckedShipTreadmillRightwards => new(BlockAnimation.WreckedShipTreadmillLeftwards, loop.Frames.Count - 1 - frameIndex),
                _ => throw new InvalidDataException($"{loop} is not a Wrecked Ship treadmill."),
            };
        }
    }
}
