/*
 * Holds a room definition together with the state settings chosen for it, and exposes the room's
 * area, map position, size, camera offsets and door-transition flag by reading them from the
 * definition on each access rather than storing copies. ForProgress passes the room through
 * Ensure.NotNull and then asks RoomStateSelection.Select for the state, while the public
 * constructor stores both values as given without that check.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// Pairs a room definition with its selected state and reusable placement metrics.
/// </summary>
[StateGraph]
public sealed partial record SelectedRoom
{
    public SelectedRoom(RoomDefinition Definition, RoomStateSettings State)
    {
        this.Definition = Definition;
        this.State = State;
    }

    public RoomDefinition Definition { get; init; }

    public RoomStateSettings State { get; init; }

    public AreaId Area => Definition.Area;

    public Position16<MapTiles> MapPosition => Definition.MapPosition;

    public Extent16<RoomScreens> Size => Definition.Size;

    public int FallingCameraOffset => Definition.CameraLead.FallingOffset;

    public int RisingCameraOffset => Definition.CameraLead.RisingOffset;

    public bool UsesIsolatedDoorTransition =>
        Definition.UsesIsolatedDoorTransition;

    /// <summary>
    /// Selects the effective state from an always-present progress context.
    /// </summary>
    public static SelectedRoom ForProgress(
        RoomDefinition room,
        RoomStateSelectionContext selection)
        => new(
            Ensure.NotNull(room, nameof(room)),
            RoomStateSelection.Select(room, selection));

    /// <summary>
    /// Yields the values in constructor order, so var (room, state) = selected unpacks the
    /// definition first and the selected state second.
    /// </summary>
    public void Deconstruct(out RoomDefinition Definition, out RoomStateSettings State)
    {
        Definition = this.Definition;
        State = this.State;
    }
}
