namespace SuperMetroid.Core.Samus.Movement;

using Spatial;

/// <summary>
/// A vertical block-by-block move of Samus: how far she moves, which way the blocks along the way are
/// scanned, whether bombable terrain can be destroyed, and whether solid enemies block her.
/// </summary>
public sealed partial record VerticalBlockMove
{
    /// <summary>The vertical distance to move.</summary>
    public required SignedSixteenSixteen Displacement { get; init; }

    /// <summary>Whether the blocks along the way are scanned left to right rather than right to left.</summary>
    public required bool ScanLeftToRight { get; init; }

    /// <summary>Whether bombable terrain in the way can be destroyed.</summary>
    public bool CanBreakBombBlocks { get; init; }

    /// <summary>Whether solid enemies block the move too.</summary>
    public bool IncludeSolidEnemies { get; init; } = true;

    /// <summary>How door blocks in the way are met.</summary>
    public DoorBlockMeeting DoorBlocks { get; init; }

    /// <summary>
    /// Has no initializer, so it is false unless set, while IncludeSolidEnemies starts true and has
    /// to be cleared explicitly.
    /// </summary>
    public bool Observes { get; init; }
}
