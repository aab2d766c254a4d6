/*
 * Groups the cartridge locations for Ceres doors, floor animation and the escape overlay into
 * nested static classes. Door data uses full integer addresses, while frames and overlays are
 * split into a bank and a 16-bit offset.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class CeresSourceDefinitions
{
    /// <summary>
    /// Each color takes two bytes, so a count of colors times this gives its byte length.
    /// </summary>
    internal const int ColorWordBytes = 2;

    internal static class Door
    {
        internal const int Characters = 0xB0C400;
        internal const int NormalColors = 0xA6F4EE;
        internal const int EscapeColors = 0xA6F50E;
        internal const int AnimationColors = 0xA6F871;
        internal const int AnimationRowBytes = 0x10;
    }

    internal static class FloorAnimation
    {
        internal const int CapsuleRunCount = 2;
        internal const int WingRunCount = 6;
        internal const int DescriptorBytes = 9;
        /// <summary>
        /// Start plus length covers 0x2D0 up to 0x330.
        /// </summary>
        internal const int QueueStart = 0x2D0;
        internal const int QueueBytes = 0x60;

        /// <summary>
        /// Three frames in bank 0xa6, each 0x13 bytes after the previous one.
        /// </summary>
        internal static readonly SnesAddress[] CapsuleFrames =
        [
            new(0xa6, 0xACE2),
            new(0xa6, 0xACF5),
            new(0xa6, 0xAD08)
        ];

        /// <summary>
        /// Only two pictures have entries, so looking up any other picture through the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        internal static readonly IReadOnlyDictionary<
            CeresFloorActorPicture,
            SnesAddress
        > WingFrames = new
            Dictionary<CeresFloorActorPicture, SnesAddress>
        {
            [CeresFloorActorPicture.WingsRaised] =
                new(0xa6, 0xAD49),
            [CeresFloorActorPicture.WingsLowered] =
                new(0xa6, 0xAD80)
        };
    }

    internal static class EscapeOverlay
    {
        internal static readonly SnesAddress Emergency =
            new(0xa6, 0xC164);

        internal static readonly SnesAddress JapaneseRows =
            new(0xa6, 0xC3F4);
    }
}
