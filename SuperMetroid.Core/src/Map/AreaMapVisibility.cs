namespace SuperMetroid.Core.Map;

/// <summary>
/// The shown-map visibility rule for one cell, pulled out so the decision is testable without
/// building an area map. An explored cell always shows. Otherwise, in partial reveal mode a cell
/// shows when a map station reveals it; with no reveal mode it shows only when a map station
/// reveals it and the area map has been acquired; in any other mode it shows when it is
/// discoverable.
/// </summary>
public static partial class AreaMapVisibility
{
    public static bool IsVisible(
        bool explored,
        bool areaMapAcquired,
        bool stationVisible,
        bool discoverable,
        MapRevealMode revealMode
    )
    {
        // An explored cell shows in every reveal mode.
        if (explored)
            return true;
        // Partial ignores acquisition. None needs both acquisition and a station reveal. Any other
        // mode uses discoverability alone and ignores both.
        return revealMode switch
        {
            MapRevealMode.Partial => stationVisible,
            MapRevealMode.None => areaMapAcquired && stationVisible,
            _ => discoverable,
        };
    }
}
