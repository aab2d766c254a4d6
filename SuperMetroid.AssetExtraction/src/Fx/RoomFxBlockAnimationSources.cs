/*
 * Finds the ROM address of the first source byte of each room-FX picture. An atlas segment is
 * either an animation image or the single Tourian statue strip, which has one fixed address. An
 * image's address is its animation's base address plus the picture index times the length of one
 * picture. Simple animations take that length from the picture-size table, while the leftward
 * treadmill uses the fixed treadmill frame length. Statues and the rightward treadmill throw
 * because they have no pictures of their own in the atlas.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>LoROM SNES ROM-A addresses for hardware DMA source pictures.</summary>
internal static partial class RoomFxBlockAnimationSources
{
    /// <summary>
    /// Holds an animation's base address and the length of each picture, which is the stride
    /// between consecutive pictures.
    /// </summary>
    private readonly record struct PictureRun(SnesAddress First, int ByteCount);

    /// <summary>First source byte of the indexed hardware artwork.</summary>
    internal static SnesAddress Of(RoomFxAtlasSegment segment) => segment switch
    {
        RoomFxAtlasSegment.Image picture => Of(picture.Picture),
        RoomFxAtlasSegment.TourianStatueStrip => RoomFxBlockAnimationSourceDefinitions.TourianStatueStrip,
        _ => throw new InvalidDataException($"Undefined room-FX atlas segment {segment}."),
    };

    internal static SnesAddress Of(AnimatedTileImage image)
    {
        // Require throws first if the animation has no loop, and then the byte-length lookup
        // throws if the table lacks the animation.
        PictureRun Simple(SnesAddress start) => new(start, RoomFxBlockAnimationLoops.Require(image.Object).PictureByteCount);
        (SnesAddress first, int bytes) = image.Object switch
        {
            BlockAnimation.HorizontalSpikes => Simple(RoomFxBlockAnimationSourceDefinitions.HorizontalSpikes),
            BlockAnimation.MaridiaSandCeiling => Simple(RoomFxBlockAnimationSourceDefinitions.MaridiaSandCeiling),
            BlockAnimation.MaridiaSandFalling => Simple(RoomFxBlockAnimationSourceDefinitions.MaridiaSandFalling),
            BlockAnimation.Lava => Simple(RoomFxBlockAnimationSourceDefinitions.Lava),
            BlockAnimation.Acid => Simple(RoomFxBlockAnimationSourceDefinitions.Acid),
            BlockAnimation.Rain => Simple(RoomFxBlockAnimationSourceDefinitions.Rain),
            BlockAnimation.Spores => Simple(RoomFxBlockAnimationSourceDefinitions.Spores),
            BlockAnimation.WreckedShipTreadmillLeftwards => new PictureRun(
                RoomFxBlockAnimationSourceDefinitions.WreckedShipTreadmill,
                RoomFxBlockAnimationLoops.TreadmillFrameByteCount),
            BlockAnimation.TourianStatuePhantoon or BlockAnimation.TourianStatueRidley or BlockAnimation.TourianStatueKraid or BlockAnimation.TourianStatueDraygon or BlockAnimation.WreckedShipTreadmillRightwards =>
                throw new InvalidDataException($"{image.Object} has no pictures in the room-FX atlas."),
            _ => throw new InvalidDataException($"Undefined room-FX object {image.Object}."),
        };
        // For Lava, picture index 3 with 64-byte pictures gives the base address plus 192.
        return first.AddWithinBank(image.Index * bytes);
    }
}
