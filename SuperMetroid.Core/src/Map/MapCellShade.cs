namespace SuperMetroid.Core.Map;

/// <summary>How a map cell is shaded: explored or not.</summary>
public enum MapCellShade
{
    Unexplored,
    Explored,
}
