/*
 * Crumbles Botwoon's corridor wall with the shared terrain-change sequence, after first opening
 * the room's scroll screens listed in the definitions.
 */
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>Botwoon's corridor wall: opens the scroll sills, then crumbles away block by block.</summary>
[StateGraph]
internal sealed partial class BotwoonWallCrumbleObject : TerrainChangeObject
{
    /// <summary>
    /// The whole frame sequence comes from the Crumble definition, and this class only adds the
    /// scroll step.
    /// </summary>
    public BotwoonWallCrumbleObject() : base(BotwoonWallMutationDefinitions.Crumble)
    {
    }

    private protected override void Begin(RoomObjectStepContext context)
    {
        var scrolls = context.Frame.Scrolls;
        // Each listed screen is set to open and aligned to top.
        foreach (var cell in BotwoonWallMutationDefinitions.OpenedScrollCells)
        {
            scrolls.SetRoomScreen(cell, RoomScrollState.OpenAlignedToTop);
        }
    }
}
