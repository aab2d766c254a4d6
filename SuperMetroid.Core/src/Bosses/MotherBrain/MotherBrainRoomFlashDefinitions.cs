/*
 * Constants that size the room flash: image count and ticks per image.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainRoomFlashDefinitions {
    internal const int FlashFrameCount = 14;
    internal const int FlashImageTicks = 2;
}
