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

    /// <summary>
    /// The same as <see cref="DimLabels"/>: the colouring the world map gives every area label but
    /// the selected one, the only colouring besides <see cref="Labels"/> those labels are drawn in.
    /// </summary>
    Marker = DimLabels,
}

public enum MapSpriteScreen
{
    FileSelect,
    Pause,
}
