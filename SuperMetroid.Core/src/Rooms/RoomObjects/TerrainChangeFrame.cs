/*
 * Describes one frame of a terrain change: what it draws, how many updates it lasts, and an
 * optional origin move and sound before drawing.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

[StateGraph]
internal readonly partial record struct TerrainChangeFrame(RoomObjectDraw Draw,
    int Updates, Offset16<RoomBlocks> MoveBefore = default,
    SoundEffectId? SoundBefore = null)
{
    public SoundEffectId? SoundBefore { get; init; } = SoundBefore;
    public SoundRequestPriority SoundPriority { get; init; } = SoundRequestPriority.Normal;
}
