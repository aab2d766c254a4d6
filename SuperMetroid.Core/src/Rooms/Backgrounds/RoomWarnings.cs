using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// A room's warning pictures, by where the engine puts them.
/// </summary>
/// <remarks>
/// Two warnings, not one: one behind everything and one in front. Both share
/// the same sheet of written pictures.
/// </remarks>
/// <param name="sheet">The room's written pictures — shared, not owned.</param>
public sealed partial class RoomWarnings(WrittenPictureSheet sheet)
{
    /// <summary>
    /// Both warnings below take this same sheet at construction. They keep their own reference, so
    /// this field is not what they read.
    /// </summary>
    private readonly WrittenPictureSheet sheet = sheet;

    /// <summary>
    /// A warning behind every plane of the room.
    /// </summary>
    public RoomWarning WithBackground { get; } = new(sheet, RoomWarningDepth.WithBackground);

    /// <summary>
    /// A warning in front of the room's planes.
    /// </summary>
    public RoomWarning WithForeground { get; } = new(sheet, RoomWarningDepth.WithForeground);
}
