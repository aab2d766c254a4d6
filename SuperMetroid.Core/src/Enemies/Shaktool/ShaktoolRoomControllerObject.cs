using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Shaktool;

/// <summary>
/// Invisible room controller. Opens every screen while a power bomb explodes,
/// marks the path as cleared and deletes itself at <c>x &gt; 840</c>.
/// </summary>
internal sealed partial class ShaktoolRoomControllerObject : RoomObjectBehaviour
{
    private readonly IRoomSamusAccess _samus;
    private readonly IStoryEvents _events;

    /// <summary>Creates one controller with its room-model dependencies.</summary>
    /// <param name="samus">The live Samus state consulted by the room.</param>
    /// <param name="events">The shared story-event world state.</param>
    public ShaktoolRoomControllerObject(IRoomSamusAccess samus, IStoryEvents events)
    {
        _samus = samus;
        _events = events;
    }

    /// <summary>Whether the invisible controller should start watching Samus.</summary>
    /// <value>
    /// Starts as <see langword="false"/>; the first update only enables it.
    /// </value>
    internal bool Watching { get; set; }

    /// <inheritdoc />
    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place);

        // The first update only turns watching on and returns, so scrolls and Samus's position are
        // never checked on that frame.
        if (!Watching)
        {
            Watching = true;
            return;
        }

        RoomScrollGrid scrolls = context.Frame.Scrolls;
        IRoomSamus samus = _samus.Current;

        // Runs before the boundary check, so screens still open on the crossing frame; nothing
        // here restores them.
        if (context.Frame.PowerBombExplosionActive)
            foreach (Position16<RoomScreens> screen in scrolls.Screens)
                scrolls.SetRoomScreen(screen, RoomScrollState.OpenAlignedToTop);

        // Strict test: a whole X of 840 keeps watching, 841 clears the path.
        if (samus.Position.X.Whole <= ShaktoolRoomDefinitions.ClearedPathXBoundary)
            return;

        // The event is recorded before the controller deletes itself.
        _events.Set(StoryEvent.ShaktoolClearedPath);
        context.RoomObjects.DeleteObject(place);
    }
}
