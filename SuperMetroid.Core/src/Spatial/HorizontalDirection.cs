namespace SuperMetroid.Core.Spatial;

/// <summary>
/// Which way a thing in a view is facing: turned towards the left of the screen or towards the right.
/// </summary>
public enum HorizontalDirection
{
    Left,
    Right
}

public static partial class HorizontalDirectionTurns
{
    /// <summary>
    /// Any value that is not Left reverses to Left, including values outside the enum.
    /// </summary>
    public static HorizontalDirection Reversed(this HorizontalDirection direction) => direction is HorizontalDirection.Left ? HorizontalDirection.Right : HorizontalDirection.Left;
}

internal static partial class HorizontalDirectionKeys
{
    internal static InstalledKeys<HorizontalDirection> Installed { get; } = new(new Dictionary<HorizontalDirection, string> { [HorizontalDirection.Left] = "Left", [HorizontalDirection.Right] = "Right" });
}
