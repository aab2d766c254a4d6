using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// One room's optional warning — its own pictures and where the engine puts it.
/// </summary>
/// <remarks>
/// Built by <see cref="RoomWarnings"/>, one for each <see cref="RoomWarningDepth"/>.
/// </remarks>
public sealed partial class RoomWarning
{
    /// <summary>
    /// Each warning gets its own resolver, but both resolvers read the one sheet passed in by
    /// RoomWarnings.
    /// </summary>
    private readonly WrittenPictureResolver _pictures;

    internal RoomWarning(WrittenPictureSheet sheet, RoomWarningDepth depth)
    {
        // A null sheet fails here, when the warning is built, rather than later in Shown.
        _pictures = new WrittenPictureResolver(
            Ensure.NotNull(sheet, nameof(sheet)));
        Depth = depth;
    }

    /// <summary>
    /// Where the engine puts the warning.
    /// </summary>
    public RoomWarningDepth Depth { get; }

    /// <summary>The pictures written so far, in the order written.</summary>
    private RoomWarningText Text { get; set; } = RoomWarningText.Empty;

    /// <summary>Writes one more picture onto the warning.</summary>
    internal void Write(WrittenPicture picture) =>
        Text = Text.With(picture);

    /// <summary>
    /// This warning made concrete — every picture turned into its placed plane —
    /// or <c>null</c> when none was written. A room whose warning holds no
    /// pictures captures no warning at all.
    /// </summary>
    public ShownRoomWarning? Shown(RoomAppearanceView appearance) =>
        Text.Pictures.IsEmpty
            ? null
            : new ShownRoomWarning(_pictures.Resolve(Text, appearance), Depth);
}
