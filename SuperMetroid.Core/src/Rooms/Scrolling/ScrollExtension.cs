/*
 * Describes a scroll extension by the direction pointing toward its trigger. Horizontal picks the
 * axis, BlocksTowardTrigger gives the sign of one step, and Beyond moves a block one step the
 * other way. ScrollExtensionDefinitions names each extension by the way it reaches, which is
 * opposite its trigger direction.
 */
using System;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>
/// A scroll extension, given by the direction toward its trigger.
/// </summary>
internal readonly partial record struct ScrollExtension(ScrollExtensionDirection TowardTrigger) : IStateGraphNode
{
    /// <summary>
    /// Any value other than the four named directions throws, so Beyond fails for it too.
    /// </summary>
    internal bool Horizontal => TowardTrigger switch
    {
        ScrollExtensionDirection.Left or ScrollExtensionDirection.Right => true,
        ScrollExtensionDirection.Up or ScrollExtensionDirection.Down => false,
        _ => throw new ArgumentOutOfRangeException(nameof(TowardTrigger), TowardTrigger, "Undefined scroll extension direction.")
    };

    /// <summary>
    /// For Left this is -1, so Beyond moves a block at X = 5 to X = 6, away from the trigger.
    /// </summary>
    internal int BlocksTowardTrigger => TowardTrigger switch
    {
        ScrollExtensionDirection.Left or ScrollExtensionDirection.Up => -1,
        ScrollExtensionDirection.Right or ScrollExtensionDirection.Down => 1,
        _ => throw new ArgumentOutOfRangeException(nameof(TowardTrigger), TowardTrigger, "Undefined scroll extension direction.")
    };

    /// <summary>
    /// The block one step beyond the given one, away from the trigger.
    /// </summary>
    internal Position16<RoomBlocks> Beyond(Position16<RoomBlocks> block)
        => Horizontal ? block.WithX(block.X - BlocksTowardTrigger) : block.WithY(block.Y - BlocksTowardTrigger);
}

internal static partial class ScrollExtensionDefinitions
{
    /// <summary>
    /// The trigger lies to the left, so each Beyond call raises X by one.
    /// </summary>
    internal static ScrollExtension Rightwards { get; } = new ScrollExtension(ScrollExtensionDirection.Left);

    internal static ScrollExtension Leftwards { get; } = new ScrollExtension(ScrollExtensionDirection.Right);

    /// <summary>
    /// The trigger lies above, so each Beyond call raises Y by one.
    /// </summary>
    internal static ScrollExtension Downwards { get; } = new ScrollExtension(ScrollExtensionDirection.Up);

    internal static ScrollExtension Upwards { get; } = new ScrollExtension(ScrollExtensionDirection.Down);
}
