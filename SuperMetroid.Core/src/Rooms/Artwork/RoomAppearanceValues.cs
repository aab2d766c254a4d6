namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>
/// Values a room-appearance input can have.
/// </summary>
public static partial class RoomAppearanceValues
{
    /// <summary>
    /// What an input reports until the room shows it.
    /// </summary>
    public const string Loaded = "-";
    public const string Shown = "shown";
}
