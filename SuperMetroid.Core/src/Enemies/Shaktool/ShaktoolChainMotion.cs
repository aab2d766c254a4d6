/*
 * Models a Shaktool chain as an ordered segment list, each segment pairing a room place with a
 * definition and state, plus mutable motion and target angle. Neighbour lookups find a
 * definition's position by linear search, then step one index back or forward.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Shaktool;

internal sealed partial class ShaktoolChain(IReadOnlyList<ShaktoolChainSegment> segments, ShaktoolChainMotion motion)
{
    internal IReadOnlyList<ShaktoolChainSegment> Segments { get; } = segments;

    /// <summary>
    /// Index 0 is the chain's head, so an empty list cannot supply one.
    /// </summary>
    internal RoomEnemyPlace LeadingSaw => Segments[0].Place;

    internal ShaktoolChainMotion Motion { get; set; } = motion;
    internal RotationAngle TargetAngle { get; set; }

    internal RoomEnemyPlace Before(ShaktoolSegmentDefinition segment)
    {
        // The first segment has no predecessor, so valid positions run 1 to Count-1; with three
        // segments, asking for the third yields the second's place.
        int index = Ensure.BetweenInclusive(1, Segments.Count - 1, IndexOf(segment));
        return Segments[index - 1].Place;
    }

    internal ShaktoolChainSegment After(ShaktoolSegmentDefinition segment)
    {
        // The last segment has no successor, so positions stop at Count-2.
        int index = Ensure.BetweenInclusive(0, Segments.Count - 2, IndexOf(segment));
        return Segments[index + 1];
    }

    internal ShaktoolSegmentState StateOf(ShaktoolSegmentDefinition segment) => Segments[IndexOf(segment)].State;
    internal ShaktoolChainSegment Segment(ShaktoolSegmentDefinition segment) => Segments[IndexOf(segment)];

    private int IndexOf(ShaktoolSegmentDefinition segment)
    {
        // Equality on definitions returns the first match, and an absent definition throws.
        for (int index = 0; index < Segments.Count; index++)
        {
            if (Segments[index].Definition == segment)
                return index;
        }

        throw new ArgumentOutOfRangeException(nameof(segment), segment, "The chain lists no such segment.");
    }
}

internal readonly partial record struct ShaktoolChainMotion(
    ShaktoolChainPhase Phase,
    ShaktoolWallResponse NextWall,
    RotationDirection OrbitDirection)
{
    internal static ShaktoolChainMotion CurlingClockwise { get; } = new(
        ShaktoolChainPhase.Curling, ShaktoolWallResponse.TurnEndForEnd, RotationDirection.Clockwise);
}

internal readonly partial record struct ShaktoolChainSegment(
    RoomEnemyPlace Place,
    ShaktoolSegmentDefinition Definition,
    ShaktoolSegmentState State)
{
    /// <summary>
    /// Prefers the state ClearedByKill reports for this place, keeping the stored State when that
    /// is null.
    /// </summary>
    internal ShaktoolSegmentState Reached =>
        Place.ClearedByKill<ShaktoolSegmentState>() ?? State;
}
