namespace SuperMetroid.Core.Bosses.MotherBrain;

using System.Collections.Generic;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// The Baby Metroid wall's tile shapes: a column that is either opened (all Air) or
/// raised (all SolidBlock), keyed by mutation identity.
/// </summary>
internal static partial class BabyMetroidWallMutationDefinitions
{
    /// <summary>
    /// Both shapes use this height, so clearing and raising cover the same cells; the wall only
    /// toggles fully while they match.
    /// </summary>
    private const int WallHeight = 10;

    private static readonly RoomBlockShape OpenedWall = RoomBlockShapes.Column(WallHeight, RoomCollisionType.Air);

    /// <summary>
    /// Built once; every spawn reads these shared instances through the table.
    /// </summary>
    private static readonly RoomBlockShape RaisedWall = RoomBlockShapes.Column(WallHeight, RoomCollisionType.SolidBlock);

    /// <summary>
    /// The two mutation identities → tile shape the wall's events consume.
    /// </summary>
    internal static readonly IdentityTable<BabyMetroidWallMutation, RoomBlockShape> Shapes = new(
        new Dictionary<BabyMetroidWallMutation, RoomBlockShape>
        {
            [BabyMetroidWallMutation.Clear] = OpenedWall,
            [BabyMetroidWallMutation.Create] = RaisedWall,
        });
}
