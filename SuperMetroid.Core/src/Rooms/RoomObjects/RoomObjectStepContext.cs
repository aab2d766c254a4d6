/*
 * Bundles what a room object needs for one step and wraps common actions: drawing at a place's
 * block, restoring saved terrain, queuing sounds and moving a place's origin.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal readonly partial record struct RoomObjectStepContext(
    IRoomObjects RoomObjects,
    RoomLevelData Level,
    RoomObjectFrameInputs Frame,
    RoomObjectStepOutcome Outcome)
{
    internal void Draw(
        RoomObjectPlace place,
        RoomObjectDraw draw)
    {
        // A null draw is rejected first; drawing is anchored at the place's block on the shared
        // room object drawing target.
        Ensure.NotNull(draw).Draw(
            Level,
            place.Block,
            RoomObjects.Drawing);
    }

    internal void Draw<TFrame>(
        RoomObjectPlace place,
        RoomObjectDrawFamily<TFrame> family,
        TFrame frame)
        where TFrame : struct
    {
        Ensure.NotNull(family).Draw(
            Level,
            place.Block,
            RoomObjects.Drawing,
            frame);
    }

    internal void DrawSavedTerrain(
        RoomObjectPlace place,
        RoomTerrainBlock saved)
    {
        RoomObjectLevelWrites.DrawTerrain(Level, place.Block, saved);
    }

    internal void QueueSound(
        SoundEffectId sound,
        SoundRequestPriority priority)
        => RoomObjects.Sounds.Queue(sound, priority);

    internal void MoveOrigin(
        RoomObjectPlace place,
        Offset16<RoomBlocks> step)
    {
        // The stored block is the current block plus the step, passed through the level's
        // GridBlock.
        place.Block = Level.GridBlock(place.Block + step);
    }
}
