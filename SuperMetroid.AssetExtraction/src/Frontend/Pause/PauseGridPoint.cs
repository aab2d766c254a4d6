namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>A column and row on the pause screen's grid.</summary>
public sealed partial record PauseGridPoint
{
    /// <summary>
    /// Both are required, so a point always has a column and a row.
    /// </summary>
    public required int Column { get; init; }

    public required int Row { get; init; }
}
