/*
 * Gives a room object under test the room it reads: a drawing that draws nothing, a builder of
 * all-air level data, and the door families a test passes in. Every other member throws
 * NotSupportedException. A test therefore fails loudly if the object reaches for something it was
 * not given.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.Rooms;

/// <summary>The room around a room object under test: a plain drawing, and the door families a test hands in.</summary>
internal sealed class TestRoomObjects(DoorObjects? doors = null, EyeDoorObjects? eyeDoors = null) : IRoomObjects
{
    private sealed class PlainDrawing : IRoomObjectDrawing
    {
        /// <summary>
        /// Every draw gets the same image: offsets from -8 to 8 on both axes, 17 by 17 or 289
        /// cells, all showing nothing.
        /// </summary>
        public RoomObjectFrameImage Image(RoomObjectDraw draw) => new(
            (from x in Enumerable.Range(-8, 17) from y in Enumerable.Range(-8, 17) select Offset16<RoomBlocks>.Of(x, y))
                .ToDictionary(cell => cell, _ => RoomBlockAppearance.Nothing));

        /// <summary>
        /// Any object whose setup asks this drawing for a block fails its test.
        /// </summary>
        public RoomBlockAppearance SetupBlock(RoomObjectSetupBlock block) => throw new NotSupportedException();
    }

    /// <summary>A 16 by 16 room of air over one behaviour, with nothing past its grid.</summary>
    internal static RoomLevelData AirRoom(RoomBlockBehavior behaviour) => new(new Extent16<RoomBlocks>(16, 16),
        new RoomLevelPlanes(
            Enumerable.Repeat(new RoomTerrainBlock(RoomBlockAppearance.Nothing, RoomCollisionType.Air), 256).ToArray(),
            Enumerable.Repeat(behaviour, 256).ToArray(),
            Enumerable.Repeat(RoomBlockAppearance.Nothing, 256).ToArray()),
        RoomLevelData.NothingBeyondGrid(), []);

    public IRoomObjectDrawing Drawing { get; } = new PlainDrawing();
    public BlockReactionObjects BlockReactions => throw new NotSupportedException();
    public IStoryEvents Events => throw new NotSupportedException();
    public RoomObjectSoundQueue Sounds => throw new NotSupportedException();
    public CollectibleObjects CollectibleObjects => throw new NotSupportedException();
    public StationObjects Stations => throw new NotSupportedException();
    /// <summary>
    /// Doors and eye doors return what the constructor received, and throw only when the test
    /// passed none.
    /// </summary>
    public DoorObjects DoorObjects => doors ?? throw new NotSupportedException();
    public EyeDoorObjects EyeDoors => eyeDoors ?? throw new NotSupportedException();
    public GreyDoorObjects GreyDoors => throw new NotSupportedException();
    /// <summary>
    /// Deleting goes straight to the place, with nothing else recorded.
    /// </summary>
    public void DeleteObject(RoomObjectPlace place) => place.Delete();
}
