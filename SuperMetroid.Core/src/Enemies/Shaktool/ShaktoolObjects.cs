using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Shaktool;

/// <summary>
/// Shaktool object adapter: spawns one room-controller object and sets the
/// scroll state of every screen in the room's scroll grid.
/// </summary>
internal sealed partial class ShaktoolObjects
{
    private readonly IRoomSamusAccess _samus;
    private readonly SuperMetroid.Core.Progression.IStoryEvents _events;
    private readonly RoomObjectPlaceList _places;

    internal ShaktoolObjects(
        IRoomSamusAccess samus,
        SuperMetroid.Core.Progression.IStoryEvents events,
        RoomObjectPlaceList places)
    {
        _samus = samus;
        _events = events;
        _places = places;
    }

    public void SpawnShaktoolRoomController(RoomScrollGrid scrolls)
    {
        // The grid is checked before spawning, so a null grid never leaves a spawned controller
        // behind.
        Ensure.NotNull(scrolls);
        var place = _places.Spawn();
        // With no free object place, nothing is spawned and the scroll grid is left unchanged.
        if (place is null)
        {
            return;
        }
        place.Block = Position16<RoomBlocks>.Zero;
        place.Become(new ShaktoolRoomControllerObject(_samus, _events));
        // The origin screen becomes Open and every other screen becomes Closed.
        foreach (var screen in scrolls.Screens)
        {
            scrolls.SetRoomScreen(
                screen,
                screen == Position16<RoomScreens>.Zero
                    ? RoomScrollState.Open
                    : RoomScrollState.Closed);
        }
    }
}
