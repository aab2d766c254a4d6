namespace SuperMetroid.Core.Progression;

/// <summary>The way a saved game reopens.</summary>
public enum SaveStartupRoute
{
    /// <summary>
    /// No explicit values: SaveStation is 0, the default route.
    /// </summary>
    SaveStation,
    Ship,
}
