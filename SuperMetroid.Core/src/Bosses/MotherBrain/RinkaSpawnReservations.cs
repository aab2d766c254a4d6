using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Immutable;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Which spawn points have been taken by Rinkas already, so that each one of them can find a free one that is
/// in view of the camera.
/// </summary>
internal sealed partial class RinkaSpawnReservations : IStateGraphNode
{
    readonly HashSet<RinkaSpawnPoint> _reserved = [];

    internal bool IsReserved(RinkaSpawnPoint point) => _reserved.Contains(point);

    /// <remarks>
    /// The Rinka's own spawn point if it is free and on the screen; otherwise the first spawn point that is on the
    /// screen and free; otherwise the first one that is free at all; otherwise <c>null</c>.
    /// </remarks>
    internal RinkaSpawnPoint? Reserve(RinkaSpawnPoint own, Position16<RoomPixels> camera)
    {
        // The own point wins over earlier on-screen points in the search order, but only while it
        // is free and in view.
        if (IsOnScreen(Centre(own), camera) && !IsReserved(own))
        {
            return Take(own);
        }

        foreach (var (point, centre) in RinkaSpawnPointDefinitions.SearchOrder)
        {
            if (IsOnScreen(centre, camera) && !IsReserved(point))
            {
                return Take(point);
            }
        }

        // Reached only when no free point is on screen; then the first free point in search order
        // is taken.
        foreach (var (point, _) in RinkaSpawnPointDefinitions.SearchOrder)
        {
            if (!IsReserved(point))
            {
                return Take(point);
            }
        }

        // Every point in the table is reserved; callers get null.
        return null;
    }

    /// <summary>
    /// Removing a point that is not reserved does nothing.
    /// </summary>
    internal void Release(RinkaSpawnPoint point) => _reserved.Remove(point);

    RinkaSpawnPoint Take(RinkaSpawnPoint point)
    {
        _reserved.Add(point);

        return point;
    }

    internal static Position16<RoomPixels> Centre(RinkaSpawnPoint point) => Centres[point];

    /// <summary>
    /// Whether a point at <paramref name="position"/> is on the 256 by 224 pixel screen with the camera at
    /// <paramref name="camera"/>.
    /// </summary>
    static bool IsOnScreen(Position16<RoomPixels> position, Position16<RoomPixels> camera) =>
        !OffRoomPlaces.LiesBeforeRoom(position.Y)
        && CameraPastRoomEdge.FromCamera(position.Y, camera.Y) is >= 0 and < 224
        && CameraPastRoomEdge.FromCamera(position.X, camera.X) is >= 0 and < 256;

    /// <summary>
    /// Built once from SearchOrder, so centres and search order cannot disagree.
    /// </summary>
    static IdentityTable<RinkaSpawnPoint, Position16<RoomPixels>> Centres { get; } =
        new(RinkaSpawnPointDefinitions.SearchOrder.ToDictionary(definition => definition.Point, definition => definition.Centre));
}
