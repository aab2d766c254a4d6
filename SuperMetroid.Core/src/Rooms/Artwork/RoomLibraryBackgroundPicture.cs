using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>
/// The pictures that can be loaded for a room-library background — what is
/// actually in memory fills this in.
/// </summary>
public abstract partial record RoomLibraryBackgroundPicture
{
    /// <summary>
    /// Private so that only the nested records can derive, which keeps these three cases the whole
    /// set.
    /// </summary>
    private RoomLibraryBackgroundPicture()
    {
    }

    internal static RoomLibraryBackgroundPicture NoneLoaded { get; } = new NotLoaded();

    internal static RoomLibraryBackgroundPicture SeenOtherwise { get; } = new ShownOtherwise();

    public static RoomLibraryBackgroundPicture Of(
        LibraryBackground? background,
        Func<LibraryBackground, RoomBackgroundImageResolver> picture)
    {
        // Checked even when background is null and the lookup is never called.
        Ensure.NotNull(picture);
        // The lookup runs only for a Picture view. A null background gives NoneLoaded, and any
        // other view gives SeenOtherwise.
        return background is { View: LibraryBackgroundView.Picture } known
            ? new Drawn(picture(known))
            : background is null ? NoneLoaded : SeenOtherwise;
    }
}

public abstract partial record RoomLibraryBackgroundPicture
{
    /// <summary>No picture is in memory at all, drawing nothing.</summary>
    public sealed partial record NotLoaded : RoomLibraryBackgroundPicture;

    /// <summary>The picture this library is shown with.</summary>
    public sealed partial record Drawn : RoomLibraryBackgroundPicture
    {
        public Drawn(RoomBackgroundImageResolver image)
        {
            Image = Ensure.NotNull(image);
        }

        public RoomBackgroundImageResolver Image { get; }
    }

    /// <summary>A picture is in memory, but not one that can be drawn from.</summary>
    public sealed partial record ShownOtherwise : RoomLibraryBackgroundPicture;
}
