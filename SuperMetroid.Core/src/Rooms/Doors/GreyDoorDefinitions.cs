using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// The grey door's sequences.
/// </summary>
internal static partial class GreyDoorDefinitions
{
    /// <summary>
    /// A locked grey door. The same segments as
    /// <see cref="DoorCapSequenceDefinitions.Closed"/>.
    /// </summary>
    internal static Animation<DoorCapSegment> Locked => DoorCapSequenceDefinitions.Closed;

    /// <summary>
    /// The grey door flashing, looped.
    /// </summary>
    internal static Animation<DoorCapSegment> Flash { get; } = new(
        new[]
        {
            DoorCapSequenceDefinitions.Segments.Whole(DoorCapSegment.Flash)
        },
        new AnimationEnd.Loop(0));

    /// <summary>The grey door opening once.</summary>
    internal static Animation<DoorCapSegment> Opening { get; } =
        DoorCapSequenceDefinitions.Once(DoorCapSegment.GreyOpening);

    /// <summary>
    /// Built with Once, like Opening. Shutting this door is the separate BombTorizoClosing
    /// sequence, which plays its closing segment and then stops on the Closed segment.
    /// </summary>
    internal static Animation<DoorCapSegment> BombTorizoHeldOpen { get; } =
        DoorCapSequenceDefinitions.Once(DoorCapSegment.BombTorizoHeldOpen);

    /// <summary>
    /// Closing, then stopping on the closed cap.
    /// </summary>
    internal static Animation<DoorCapSegment> BombTorizoClosing { get; } = new(
        new[]
        {
            DoorCapSequenceDefinitions.Segments.Whole(DoorCapSegment.BombTorizoClosing),
            DoorCapSequenceDefinitions.Segments.Whole(DoorCapSegment.Closed)
        },
        AnimationEnd.Stops);
}
