/*
 * Holds Draygon's turret data. FiringCannon chooses each turn's outcome from a fixed list, using
 * the TurretChoice random definition. FiringOrigins supplies the room-pixel muzzle point for a
 * chosen cannon, so the two tables must name the same cannons.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>Draygon's wall turrets: which of them fires in turn, and where each one's muzzle sits.</summary>
public static partial class DraygonCannonData
{
    /// <summary>
    /// Four outcomes, three naming a cannon and one HoldsFire. Any cannon added here also needs an
    /// entry in FiringOrigins.
    /// </summary>
    internal static readonly WeightedRandomChoice<DraygonTurretTurn> FiringCannon =
        WeightedRandomChoice<DraygonTurretTurn>.InTurn(
            DraygonRandomDefinitions.TurretChoice,
            [
                new DraygonTurretTurn.FiresFrom(DraygonWallCannon.LowerLeft),
                new DraygonTurretTurn.FiresFrom(DraygonWallCannon.UpperRight),
                new DraygonTurretTurn.FiresFrom(DraygonWallCannon.LowerRight),
                DraygonTurretTurn.HoldsFire,
            ]);

    /// <summary>Each turret's muzzle, in the room frame.</summary>
    internal static readonly ImmutableDictionary<DraygonWallCannon, Position16<RoomPixels>> FiringOrigins =
        new Dictionary<DraygonWallCannon, Position16<RoomPixels>>
        {
            [DraygonWallCannon.LowerLeft] = new(52, 303),
            [DraygonWallCannon.UpperRight] = new(460, 257),
            [DraygonWallCannon.LowerRight] = new(460, 350),
        }.ToImmutableDictionary();
}
