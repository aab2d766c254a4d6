/*
 * Registers a block of room-related types with a state-graph registry. The one method here hands
 * the same IStateGraphRegistry to each type's static __StateRegister, 200 calls in all, covering
 * room artwork, backgrounds, doors, level data and room objects. The calls run in namespace order
 * and, inside each namespace, in type-name order ignoring letter case, so a reader can find a type
 * or choose where to insert one by its name. Nothing is returned and no state is kept here:
 * whatever registering means lives in the registry and in each __StateRegister. The class is
 * partial, so this method is one part of GeneratedStateGraph.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Runs the list top to bottom with no branching, so the types reached are exactly the lines
    /// below. A type left out of the list is not registered by this method. A type listed twice
    /// would be registered twice, since nothing here checks for repeats. The registry is never
    /// null-checked or replaced, so every call gets the same object, and any change one call makes
    /// to it is seen by the calls after it. If a call throws, the calls below it do not run and the
    /// exception leaves this method.
    /// </summary>
    private static void Types16(IStateGraphRegistry __registry)
    {
        // Room artwork group, eight types, ending with the WrittenPictureSheet call. It mixes
        // picture tables and sheets with a JSON converter, a keys type and a resolver, so the list
        // does not filter by kind of type. Any type that exposes a static __StateRegister taking
        // this registry can sit here.
        SuperMetroid.Core.Rooms.Artwork.RoomBlockPictureTable.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.RoomBlockSheet.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.RoomFloorSheet.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.RoomLibraryBackgroundPicture.__StateRegister(__registry);
        // A converter type is registered the same way as the data types around it. The call shape
        // alone gives no sign that it is treated differently.
        SuperMetroid.Core.Rooms.Artwork.WrittenPictureLayerJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.WrittenPictureLayerKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.WrittenPictureResolver.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.WrittenPictureSheet.__StateRegister(__registry);
        // Backgrounds group, 25 types, ending with WrittenPicture. RoomBlockCell comes before
        // RoomBlockCells, and RoomWarning before RoomWarnings and RoomWarningText. This matches
        // the name order used throughout, where a name that is a prefix of another sorts first.
        SuperMetroid.Core.Rooms.Backgrounds.AffineFloor.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.BackgroundScrollState.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActorPictureKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActors.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.LibraryBackground.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundPicture.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.PlacedWrittenPicture.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.RevealedBlock.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.RoomBackgroundImagePiece.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.RoomBackgroundImagePlacement.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.RoomBackgroundImagePlane.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.RoomBackgroundLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.RoomBlockCell.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.RoomBlockCells.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.RoomCellPicture.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.RoomDoorBackground.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.RoomFloor.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.RoomLevelPlane.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.RoomWarning.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.RoomWarnings.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.RoomWarningText.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.ShownRoomWarning.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.SkyPictures.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Backgrounds.WrittenPicture.__StateRegister(__registry);
        // Doors group, the largest here at 65 types, ending with WreckedShipDoorDefinitions. The
        // area-specific definition types are placed purely by name rather than grouped by area.
        // BrinstarDoorDefinitions, CeresDoorDefinitions, CrateriaDoorDefinitions and the others
        // therefore sit at their alphabetical places among the door cap, eye door and grey door
        // types.
        SuperMetroid.Core.Rooms.Doors.BlueDoorCapObject.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.BlueDoorCaps.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.BlueDoorObjectDrawDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.BrinstarDoorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.CeresDoorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.ColoredDoorCaps.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.ColoredDoorColorDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.ColoredDoorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.ColoredDoorObject.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.ColoredDoorObjectDrawDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.ColoredDoorSequences.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.ColoredDoorVariant.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.CrateriaDoorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorBlockExit.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorCapAxes.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorCapCollisionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorCapObject.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorCapPaint.__StateRegister(__registry);
        // DoorCaps comes before DoorCapSequenceDefinitions and DoorCapShown because the order
        // ignores case. An ordinal comparison would put the uppercase S names first. A new entry
        // near here should follow the same case-insensitive rule so the list stays searchable by
        // name.
        SuperMetroid.Core.Rooms.Doors.DoorCaps.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorCapSequenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorCapShown.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorContact.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorDirections.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorObjects.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollSetup.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollState.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorOpeningSourceView.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorOrientation.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorPassage.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorRoomEvent.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorSamusSpeed.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorSetup.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorSetupDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.DoorTransitionPlacement.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.EyeDoorAttackRequest.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.EyeDoorBodyObject.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.EyeDoorBottomObject.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.EyeDoorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.EyeDoorDraws.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.EyeDoorEyeObject.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.EyeDoorObjectDrawDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.EyeDoorObjects.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.EyeDoorPart.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.EyeDoorPartLookDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.EyeDoorPartObject.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.EyeDoorProjectileRequest.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.EyeDoorSequenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.EyeDoorShotDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.GreyDoorCaps.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.GreyDoorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.GreyDoorLock.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.GreyDoorObject.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.GreyDoorObjectDrawDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.GreyDoorObjects.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.GreyDoorVariant.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.MaridiaDoorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.NorfairDoorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.PlacedDoor.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.RoomDoorContacts.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.TourianDoorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Doors.WreckedShipDoorDefinitions.__StateRegister(__registry);
        // Level-data group, 59 types, ending with TilesetDefinition. It covers block reactions,
        // collision types, slopes and tilesets. Several of these share a stem and differ only by a
        // Keys, Definitions or JsonConverter suffix, and each variant gets its own call.
        SuperMetroid.Core.Rooms.LevelData.AreaBlockReadings.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.BlockMirroringJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.BlockMirroringKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.BlockMoveResult.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.BlockReaction.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.BlockReactionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.BlockReactionFamilies.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.BlockReactionFamilyKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.BlockReactionObjects.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.BombableReactionKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.BombableReactions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.BombBlockRestoreDraw.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.BombSpecialBlockReactions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.CollectibleBlockPairKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.CollectiblePairBlock.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.GrappleReactionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.GrappleReactionKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevel.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevelStreams.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomBlockBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomBlockKind.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomBlockReadingDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomCollisionBlock.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypeDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypeDefinitions.__StateRegister(__registry);
        // An extensions type is registered just like the others. The only thing this method
        // requires of a listed type is a static __StateRegister that accepts the registry.
        SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypeExtensions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypeJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypeKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypes.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomDoorBlock.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSetKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomLevelData.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomLevelId.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomLevelPlanes.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomLevelUse.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomTerrainBlock.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomTerrainBlocks.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.RoomTilesets.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.ShootableReactionKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.ShotBlock.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.ShotBlockReactionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.ShotBlockReactions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.SlopeAlignmentResult.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.SlopeGeometry.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.SlopeShape.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.SlopeShapeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.SlopeSpeedDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionBody.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionResult.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.SpecialAirReactionKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.SpecialBlockReactionKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.SpikeReactionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.SpikeReactionKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.SpikeReactions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.StandingBlock.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.StoodForBlock.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.LevelData.TilesetDefinition.__StateRegister(__registry);
        // Room-objects group, 43 types, ending with DoorClosingObjectDefinition, which is the last
        // call in the method. Types in this namespace are only registered here if their name
        // appears in this group.
        SuperMetroid.Core.Rooms.RoomObjects.AccessStationObject.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.AccessStationSetup.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.BlockArrangementDefinitions.__StateRegister(__registry);
        // BlockBreakupPace, BlockBreakups and BlockBreakupSound show the order rule twice. Pace
        // sorts before s, and BlockBreakups sorts ahead of BlockBreakupSound because it is a
        // prefix of it.
        SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupPace.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.BlockBreakups.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupSound.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChange.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChangeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChanges.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.BlockReactionFrame.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.BlockReactionImage.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.BlockReactionObject.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.BlockReactionObjectDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.BlockRestore.__StateRegister(__registry);
        // BombedRevealObjectDraws precedes BombTorizoHandSetup because, after the shared Bomb, e
        // is compared with t ignoring case. An ordinal comparison would have put the uppercase T
        // first.
        SuperMetroid.Core.Rooms.RoomObjects.BombedRevealObjectDraws.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.BombTorizoHandSetup.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallObjectDrawDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallObjectDraws.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleCapacityDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleDrawKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleGrant.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleIdentity.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleImage.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleLookDraws.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleObject.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleObjectDraws.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleObjects.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleObjectSnapshot.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectiblePickupConsequence.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectiblePickupEvent.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleSequenceAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleSetup.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleTerrain.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CollectibleTimingDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.ColoredDoorSetup.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.ContactCrumbleRestoreDraw.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CrateriaMainstreetEscapePassageDraws.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CrateriaMainstreetEscapePassageObjectDefinitions.__StateRegister(__registry);
        // CrittersEscapeWallSetupObject precedes CritterWallBreakthroughObject because, after the
        // shared Critter, the letters compared are s and w, not their case.
        SuperMetroid.Core.Rooms.RoomObjects.CrittersEscapeWallSetupObject.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.RoomObjects.CritterWallBreakthroughObject.__StateRegister(__registry);
        // Final call. The method then returns with nothing to report, so a caller learns of a
        // problem only through an exception thrown by one of the calls.
        SuperMetroid.Core.Rooms.RoomObjects.DoorClosingObjectDefinition.__StateRegister(__registry);
    }
}
