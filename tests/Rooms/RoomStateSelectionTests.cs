/*
 * Checks RoomStateSelection.Select, which picks a room's state from story progress. The first
 * branch whose condition holds wins, and otherwise the room's default applies. After builds a
 * context that holds only the given events and none of the listed items.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.Tests.Rooms;

public class RoomStateSelectionTests
{
    private static RoomStateSelectionContext After(params StoryEvent[] events)
    {
        // All StoryEvent values are passed to the constructor, yet After() selects Climb's
        // default, so the set starts empty.
        ProgressSet<StoryEvent> set = new(Enum.GetValues<StoryEvent>());
        foreach (StoryEvent storyEvent in events)
            set.Add(storyEvent);
        // The second argument is left at its default, with no morph ball, missiles or power bombs.
        return new RoomStateSelectionContext(set, default, HasMorphBallAndMissiles: false, HasPowerBombs: false);
    }

    [Fact]
    public void TheFirstMetBranchChoosesTheRoomsStateElseItsDefault()
    {
        // With no events, Climb falls back to its default.
        Assert.Same(CrateriaRoomStateDefinitions.ClimbDefault, RoomStateSelection.Select(RoomDefinitions.Climb, After()));
        Assert.Same(CrateriaRoomStateDefinitions.ClimbWhenZebesAwake, RoomStateSelection.Select(RoomDefinitions.Climb, After(StoryEvent.ZebesAwake)));
        // The timebomb branch stands first, so it wins once both events are set.
        Assert.Same(CrateriaRoomStateDefinitions.ClimbWhenZebesTimebombSet,
            RoomStateSelection.Select(RoomDefinitions.Climb, After(StoryEvent.ZebesAwake, StoryEvent.ZebesTimebombSet)));
    }

    [Fact]
    public void ABrinstarRoomsChosenStatePlacesItsEnemies()
    {
        // The awake Construction Zone state carries one Geemer at pixel 448, 464. Assert.Single
        // fails on any other count.
        RoomStateSettings state = RoomStateSelection.Select(RoomDefinitions.ConstructionZone, After(StoryEvent.ZebesAwake));
        Assert.Equal("ConstructionZoneWhenZebesAwake", state.EnemyPopulation.Name);
        RoomEnemyPlacement placement = Assert.Single(state.EnemyPopulation.Placements.ToArray());
        Assert.Equal(EnemyDefinitionId.Geemer, placement.DefinitionId);
        Assert.Equal(EnemyPlacing.At(new Position16<RoomPixels>(448, 464)), placement.Placing);
    }
}
