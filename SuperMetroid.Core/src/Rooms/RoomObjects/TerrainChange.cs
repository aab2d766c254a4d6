/*
 * Describes terrain changing as an ordered list of frames, each a draw with an update count, after
 * a first-frame delay; the factories build a single draw, a staged breakup, and an empty change.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial record TerrainChange(int FirstFrameDelay, IReadOnlyList<TerrainChangeFrame> Frames)
{
    internal static TerrainChange DrawnOnce(RoomObjectDraw draw) =>
        new(1, [new TerrainChangeFrame(draw, Updates: 1)]);

    /// <summary>
    /// Three stages each take imageUpdates, then the cleared draw takes one update; only the first
    /// frame carries the sound and its priority.
    /// </summary>
    internal static TerrainChange Breakup(
        RoomObjectDraw first,
        RoomObjectDraw second,
        RoomObjectDraw third,
        RoomObjectDraw cleared,
        int imageUpdates,
        SoundEffectId? sound,
        SoundRequestPriority soundPriority)
    {
        TerrainChangeFrame[] frames =
        [
            new TerrainChangeFrame(first, imageUpdates, SoundBefore: sound) { SoundPriority = soundPriority },
            new TerrainChangeFrame(second, imageUpdates),
            new TerrainChangeFrame(third, imageUpdates),
            new TerrainChangeFrame(cleared, Updates: 1)
        ];
        return new TerrainChange(1, frames);
    }

    /// <summary>
    /// With no frames, nothing is drawn afterward.
    /// </summary>
    internal static TerrainChange MadeAtSpawn { get; } = new(1, []);
}
