using SuperMetroid.Core.Map;

namespace SuperMetroid.Tests.Rooms;

public class AreaMapVisibilityTests
{
    [Fact]
    public void AnExploredCellShowsInEveryRevealMode()
    {
        foreach (var mode in Enum.GetValues<MapRevealMode>())
            Assert.True(AreaMapVisibility.IsVisible(explored: true, areaMapAcquired: false, stationVisible: false, discoverable: false, mode));
    }

    [Fact]
    public void EachRevealModeShowsAnUnexploredCellByItsOwnRule()
    {
        // None: a station's cell shows only once the area map is acquired.
        Assert.False(AreaMapVisibility.IsVisible(false, areaMapAcquired: false, stationVisible: true, discoverable: true, MapRevealMode.None));
        Assert.True(AreaMapVisibility.IsVisible(false, areaMapAcquired: true, stationVisible: true, discoverable: false, MapRevealMode.None));
        // Partial: the station's cells show without the map; other cells stay hidden.
        Assert.True(AreaMapVisibility.IsVisible(false, areaMapAcquired: false, stationVisible: true, discoverable: false, MapRevealMode.Partial));
        Assert.False(AreaMapVisibility.IsVisible(false, areaMapAcquired: true, stationVisible: false, discoverable: true, MapRevealMode.Partial));
        // Full: every discoverable cell shows, and only those.
        Assert.True(AreaMapVisibility.IsVisible(false, areaMapAcquired: false, stationVisible: false, discoverable: true, MapRevealMode.Full));
        Assert.False(AreaMapVisibility.IsVisible(false, areaMapAcquired: true, stationVisible: true, discoverable: false, MapRevealMode.Full));
    }
}
