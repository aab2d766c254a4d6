/*
 * Maps each station arm, identified by station kind and side, to the pair of draws used for its
 * retracted and extended poses. Callers look up a StationAccess key and choose one of the two
 * draws by the arm's current pose.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Identifies one station arm by its station kind and side.</summary>
public readonly partial record struct StationAccess(StationKind Station, HorizontalDirection Side);

/// <summary>The complete pose-owned draw pair for one station arm.</summary>
readonly partial record struct StationAccessObjectDefinition(
    StationDraw Retracted,
    StationDraw Extended);

internal static partial class StationAccessObjectDefinitions
{
    /// <summary>
    /// Keys match by value because StationAccess is a record struct, so a freshly built key finds
    /// its entry. Energy and Missile arms share the same Resource draws, while Map arms have their
    /// own. Only these six kind and side pairs exist, and the dictionary indexer throws
    /// KeyNotFoundException for any other pair.
    /// </summary>
    internal static IReadOnlyDictionary<StationAccess, StationAccessObjectDefinition> Arms { get; } =
        new Dictionary<StationAccess, StationAccessObjectDefinition>
        {
            [new(StationKind.Map, HorizontalDirection.Right)] = new(
                StationDraw.MapRightRetracted, StationDraw.MapRightExtended),
            [new(StationKind.Map, HorizontalDirection.Left)] = new(
                StationDraw.MapLeftRetracted, StationDraw.MapLeftExtended),
            [new(StationKind.Energy, HorizontalDirection.Right)] = new(
                StationDraw.ResourceRightRetracted, StationDraw.ResourceRightExtended),
            [new(StationKind.Energy, HorizontalDirection.Left)] = new(
                StationDraw.ResourceLeftRetracted, StationDraw.ResourceLeftExtended),
            [new(StationKind.Missile, HorizontalDirection.Right)] = new(
                StationDraw.ResourceRightRetracted, StationDraw.ResourceRightExtended),
            [new(StationKind.Missile, HorizontalDirection.Left)] = new(
                StationDraw.ResourceLeftRetracted, StationDraw.ResourceLeftExtended)
        };
}
