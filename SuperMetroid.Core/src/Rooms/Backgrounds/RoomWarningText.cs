using System.Collections.Immutable;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// A room's warning as it is written — its pictures, each named in the room's
/// own sheet.
/// </summary>
/// <remarks>
/// Built by the <see cref="RoomWarning"/> it belongs to, turned into the
/// captured <see cref="ShownRoomWarning"/> once the room's appearance is
/// settled. The empty warning is <see cref="Empty"/>.
/// </remarks>
public sealed partial class RoomWarningText
{
    /// <summary>
    /// Private, so a text only ever starts from Empty and grows through With.
    /// </summary>
    private RoomWarningText(ImmutableArray<WrittenPicture> pictures) =>
        Pictures = pictures;

    /// <summary>The warning with nothing written on it.</summary>
    public static RoomWarningText Empty { get; } = new(ImmutableArray<WrittenPicture>.Empty);

    /// <summary>The pictures written so far, in the order written.</summary>
    public ImmutableArray<WrittenPicture> Pictures { get; }

    /// <summary>The warning with <paramref name="written"/> written on next.</summary>
    public RoomWarningText With(WrittenPicture written)
    {
        // A null or empty name is refused before anything is added, so every picture held has a
        // name.
        ArgumentException.ThrowIfNullOrEmpty(written.Picture, "written.Picture");
        // Add gives a new array and leaves this one unchanged, so Empty and earlier texts stay as
        // they were. Repeated pictures are kept, in order.
        return new(Pictures.Add(written));
    }
}
