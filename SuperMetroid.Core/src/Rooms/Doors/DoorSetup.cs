/*
 * Holds a door's name, the screen scroll changes it makes and its room event. Run sets each listed
 * screen on the scroll grid in list order and then runs the event against the room.
 */
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Rooms.Doors;

public sealed partial class DoorSetup : IStateGraphNode
{
    /// <summary>
    /// Uses DoorRoomEvent.None when no event is given, so RoomEvent is never null.
    /// </summary>
    internal DoorSetup(
        string name,
        IReadOnlyList<ScreenScrollChange> screenChanges)
        : this(name, screenChanges, DoorRoomEvent.None)
    {
    }

    internal DoorSetup(
        string name,
        IReadOnlyList<ScreenScrollChange> screenChanges,
        DoorRoomEvent roomEvent)
    {
        Name = Ensure.NotNull(name, nameof(name));
        ScreenChanges = Ensure.NotNull(screenChanges, nameof(screenChanges));
        RoomEvent = Ensure.NotNull(roomEvent, nameof(roomEvent));
    }

    internal string Name { get; }
    internal IReadOnlyList<ScreenScrollChange> ScreenChanges { get; }
    public DoorRoomEvent RoomEvent { get; }

    internal void ChangeScreens(RoomScrollGrid scrolls)
    {
        Ensure.NotNull(scrolls, nameof(scrolls));

        // Entries are applied in list order, so a later entry for the same screen is set after an
        // earlier one.
        foreach (ScreenScrollChange change in ScreenChanges)
        {
            scrolls.SetScreen(change.Screen, change.State);
        }
    }

    internal void Run(RoomScrollGrid scrolls, IDoorEventRoom room)
    {
        // ChangeScreens throws on a null grid before the event starts, so in that case the room
        // event does not run.
        ChangeScreens(scrolls);
        RoomEvent.Run(room);
    }

    public override string ToString()
    {
        return Name;
    }
}
