namespace SuperMetroid.Core.Hud;

/// <summary>
/// The shade of a minimap cell: unexplored, explored, or where Samus is.
/// </summary>
public enum MinimapShade
{
    Unexplored,
    Explored,
    SamusLocation,
}
