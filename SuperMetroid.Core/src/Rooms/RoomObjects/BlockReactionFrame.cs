/*
 * One step of a block reaction: the image to show, how many updates it lasts, and an optional
 * sound played first.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal readonly partial record struct BlockReactionFrame(
    BlockReactionImage Image,
    int Updates,
    SoundEffectId? SoundBefore = null)
{
    /// <summary>
    /// Shows the saved terrain for exactly one update.
    /// </summary>
    internal static BlockReactionFrame RestoredBlock { get; } = new(
        BlockReactionImage.SavedTerrain, 1);

    public SoundRequestPriority SoundPriority { get; init; } = SoundRequestPriority.Normal;
}
