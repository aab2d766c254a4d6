namespace SuperMetroid.Core.Frontend.Map.Artwork;

/// <summary>
/// Labels is the default value, so an unset colouring reads as plain labels.
/// </summary>
public enum MapSpriteColouring
{
    Labels,
    DimLabels,
    Markers,
    DefeatedBossMarker,
    Highlighted,
}

public enum MapSpriteScreen
{
    FileSelect,
    Pause,
}
