using System;
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// A scroll extension setup: the extension a scroll extension object adds to
/// the baseline shape, whose kind is looked up per extension.
/// </summary>
internal sealed partial record ScrollExtensionSetup(ScrollExtension Extension) : RoomObjectPlacementSetup, IStateGraphNode
{
    internal override RoomObjectKind Kind => RoomObjectKindDefinitions.ScrollExtensions[Extension];

    internal override void SetUp(IRoomObjectFamilySetups setups) =>
        setups.SetUpScrollExtension(Extension);
}

/// <summary>One straight run of an extension's blocks.</summary>
internal readonly partial record struct ScrollReachRun(ScrollExtension Extension, int Blocks) : IStateGraphNode
{
    /// <summary>
    /// A count below one throws at construction, so every run places at least one block.
    /// </summary>
    public int Blocks { get; } = Blocks >= 1
        ? Blocks
        : throw new ArgumentOutOfRangeException(
            nameof(Blocks), Blocks, "A run covers one block or more.");
}

/// <summary>
/// Placements of a scroll trigger followed by the extension blocks that reach
/// out from it, run by run, each block one step beyond the last.
/// </summary>
internal static partial class ScrollTriggerPlacements
{
    internal static RoomObjectPlacementDefinition[] Reaching(
        Position16<RoomBlocks> block, RoomScrollChange change,
        params ReadOnlySpan<ScrollReachRun> reach)
    {
        // The trigger always comes first, so an empty reach still yields one placement.
        List<RoomObjectPlacementDefinition> placements =
        [
            new(block, new ScrollTriggerSetup(change), RoomObjectSite.RoomGrid),
        ];
        Position16<RoomBlocks> cell = block;
        foreach ((ScrollExtension extension, int blocks) in reach)
        {
            ScrollExtensionSetup setup = new(extension);
            for (var run = 0; run < blocks; run++)
            {
                // Stepping before adding keeps the trigger's block free and chains runs:
                // (A,2),(B,1) fills two cells via A, then one via B beyond the second.
                cell = extension.Beyond(cell);
                placements.Add(new(cell, setup, RoomObjectSite.RoomGrid));
            }
        }
        return placements.ToArray();
    }
}
