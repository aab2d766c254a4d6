using System.Collections.Immutable;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// A room's warning made concrete — every picture in its own place on the
/// playfield — ready to be captured with the rest of the room's planes.
/// </summary>
public sealed partial class ShownRoomWarning
{
    /// <summary>
    /// Throws when <paramref name="pictures"/> is a default array.
    /// </summary>
    /// <param name="pictures">The warning's pictures, in the order written.</param>
    /// <param name="depth">Where the engine puts the warning.</param>
    public ShownRoomWarning(ImmutableArray<PlacedWrittenPicture> pictures, RoomWarningDepth depth)
    {
        // A default array would throw on IsEmpty, Length or enumeration. An empty array passes, so
        // a shown warning with no pictures can still be built directly.
        if (pictures.IsDefault)
            throw new ArgumentException("A warning needs its pictures.", nameof(pictures));
        Pictures = pictures;
        Depth = depth;
    }

    /// <summary>The warning's pictures, in the order written.</summary>
    public ImmutableArray<PlacedWrittenPicture> Pictures { get; }

    /// <summary>Where the engine puts the warning.</summary>
    public RoomWarningDepth Depth { get; }
}
