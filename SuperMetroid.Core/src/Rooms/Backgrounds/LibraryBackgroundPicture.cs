using SuperMetroid.Core.Rooms.Doors;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// The kind of background picture a room loads: either the ordinary one, or
/// the one that belongs to a door.
/// </summary>
public abstract partial record LibraryBackgroundPicture
{
    /// <summary>
    /// The constructor is private, so only the nested records can derive from this type. That
    /// limits a room's choice to the ordinary picture or a door's picture.
    /// </summary>
    private LibraryBackgroundPicture()
    {
    }

    public static LibraryBackgroundPicture Ordinary { get; } = new OrdinaryPicture();


    public static LibraryBackgroundPicture Of(DoorDefinition door)
        => new DoorPicture(Ensure.NotNull(door, nameof(door)));
}

public abstract partial record LibraryBackgroundPicture
{
    public sealed partial record OrdinaryPicture : LibraryBackgroundPicture;

    public sealed partial record DoorPicture(DoorDefinition Door) : LibraryBackgroundPicture;
}
