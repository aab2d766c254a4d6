/*
 * Data for reshaping Mother Brain's room. A table maps each room mutation to a terrain change that
 * draws one fake-death layout once. The escape door's block shape and per-collision behaviors sit
 * beside it. MotherBrainRoomObjects reads the shape and behaviors when it spawns the escape door
 * mutation, after placing the terrain change.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainRoomMutationDefinitions {
    /// <summary>
    /// Lookup goes by mutation, and each entry pairs with the fake-death draw of the same name.
    /// </summary>
    internal static readonly IdentityTable<MotherBrainRoomMutation, TerrainChange> Changes = new(new Dictionary<MotherBrainRoomMutation, TerrainChange> {
        [MotherBrainRoomMutation.FillWall] = Drawn(MotherBrainFakeDeathDraw.FillWall),
        [MotherBrainRoomMutation.EscapeDoor] = Drawn(MotherBrainFakeDeathDraw.EscapeDoor),
        [MotherBrainRoomMutation.ClearCeilingBlock] = Drawn(MotherBrainFakeDeathDraw.ClearCeilingBlock),
        [MotherBrainRoomMutation.ClearCeilingTube] = Drawn(MotherBrainFakeDeathDraw.ClearCeilingTube),
        [MotherBrainRoomMutation.ClearBottomMiddleSideTube] = Drawn(MotherBrainFakeDeathDraw.ClearBottomMiddleSideTube),
        [MotherBrainRoomMutation.ClearBottomMiddleTubes] = Drawn(MotherBrainFakeDeathDraw.ClearBottomMiddleTubes),
        [MotherBrainRoomMutation.ClearBottomLeftTube] = Drawn(MotherBrainFakeDeathDraw.ClearBottomLeftTube),
        [MotherBrainRoomMutation.ClearBottomRightTube] = Drawn(MotherBrainFakeDeathDraw.ClearBottomRightTube)
    });

    /// <summary>
    /// Four cells at offsets (0,0) through (0,3) from the anchor block: a door block first, then
    /// three vertical extensions, so the door spans four blocks.
    /// </summary>
    internal static readonly RoomBlockShape EscapeDoorSetup = new([
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.DoorBlock),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.VerticalExtension),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 2), RoomCollisionType.VerticalExtension),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 3), RoomCollisionType.VerticalExtension)
    ]);

    /// <summary>
    /// Only the extension type has an entry here, so SetUpCell sends the door block cell down the
    /// door-block write path instead.
    /// </summary>
    internal static readonly Dictionary<RoomCollisionType, RoomBlockBehavior> EscapeDoorSetupBehaviors = new() {
        [RoomCollisionType.VerticalExtension] = MotherBrainDeathDefinitions.EscapeDoorExtensionBehavior
    };

    /// <summary>
    /// Shared helper, so every table entry uses the same draw family and the draw-once rule.
    /// </summary>
    private static TerrainChange Drawn(MotherBrainFakeDeathDraw layout) => TerrainChange.DrawnOnce(MotherBrainFakeDeathDraws.Family.Of(layout));
}
