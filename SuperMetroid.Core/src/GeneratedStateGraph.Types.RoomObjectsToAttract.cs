/*
 * Passes one state-graph registry through a fixed sequence of static __StateRegister calls, one
 * call per type listed. The types are the room-object, scrolling and x-ray types under
 * SuperMetroid.Core.Rooms, the types declared directly in that namespace, and three attract-demo
 * types under SuperMetroid.Core.Runtime.Attract. The calls run in the order written and each gets
 * the same registry object, so whatever one call records is already there when the next one
 * starts. Nothing is returned, and the registry argument is the only state the calls share here;
 * it is passed on as is, with no check of its own.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// The method is private and static, so it is reached only from inside GeneratedStateGraph and
    /// needs no instance. It has no logic beyond the call sequence. If any __StateRegister throws,
    /// the exception leaves this method at once and the types listed after it are not registered,
    /// while nothing here undoes the calls made before it. No type is listed twice, so each one
    /// registers once per call of this method. Calling the method again repeats every registration,
    /// with an outcome that rests on each type's own __StateRegister.
    /// </summary>
    private static void Types17(IStateGraphRegistry __registry)
    {
        // The global:: prefix makes each name resolve from the root namespace, so a namespace or
        // type named SuperMetroid nested inside SuperMetroid.Core, where this code sits, cannot
        // capture the full type names. The SuperMetroid.Core.Rooms.RoomObjects entries come first
        // and run from here to WreckedShipAtticHeldPlaceSetup. They are in type-name order without
        // regard to case, which is why InstalledRoomObjectSetupBlocks comes before
        // InWorldCollectibleKindJsonConverter ("ins" before "inw").
        global::SuperMetroid.Core.Rooms.RoomObjects.DoorClosingObjects.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DoorLock.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateImage.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateMovementDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateObject.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateObjectDraws.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileRequest.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileSpawn.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileWake.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateShotBlockSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTrigger.__StateRegister(__registry);
        // DownwardGateTriggerDefinition and the next line's DownwardGateTriggerDefinitions are
        // separate types, each with its own call. The singular name sorts first because it is a
        // prefix of the plural.
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTriggerDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTriggerDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTriggerShots.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DraygonCannonVariant.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.DraygonWallCannonSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformDraws.__StateRegister(__registry);
        // ElevatorPlatformFrame sorts between ElevatorPlatformDraws and ElevatorPlatformObject by
        // its first differing letter ("f" after "d", before "o"), and each of the five
        // ElevatorPlatform entries is a separate registration.
        global::SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformFrame.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformObject.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformObjectDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.EscapeAcidRiseObjectDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.EscapeAnimalObjectDrawDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.EscapeAnimalWallDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.EscapeAnimalWalls.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.EscapeRoomHeldPlaceObject.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.EscapeRoomHeldPlaceSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.EyeDoorEyeSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.EyeDoorPartSetup.__StateRegister(__registry);
        // GateObjects and GateShotTrigger sort under "G", away from the DownwardGate entries
        // above, because the order follows the whole type name rather than any word the names
        // share.
        global::SuperMetroid.Core.Rooms.RoomObjects.GateObjects.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.GateShotTrigger.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockObjectDraws.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.GreyDoorOpening.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.GreyDoorSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.InstalledRoomObjectPictures.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.InstalledRoomObjectSetupBlocks.__StateRegister(__registry);
        // This converter type and the keys type on the next line get the same call as the object
        // types around them. Whatever the registry keeps for them is decided inside their own
        // __StateRegister, not here.
        global::SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKindJsonConverter.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKindKeys.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.KraidRoomObjectDrawDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.KraidRoomObjectDraws.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionFrame.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionObject.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.LinkedRestoreObjectFamily.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacement.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacementDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacements.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.MaridiaElevatubeObject.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.MaridiaElevatubeObjectDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.MaridiaElevatubeObjectDraws.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.MetroidRoomClearanceSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateDraws.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateObject.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateObjectDrawDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeRoomGateSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.MotherBrainGlassSetup.__StateRegister(__registry);
        // The ten NoobTube entries, from NoobTubeAnimations to NoobTubeSetup, stay together
        // because they share that prefix. NoobTubePiece comes before NoobTubePieceStart as the
        // shorter prefix.
        global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeDebrisDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeObject.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeObjectDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeObjectDraws.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeObjects.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubePiece.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubePieceStart.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileRequest.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.OffRoomDoorHeldPlaceObject.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.OldTourianEscapeShaftWallDraws.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.OldTourianEscapeShaftWallObjectDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.PermanentCollectibleObject.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.ResidentObjectProjectileHit.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RespawningGrappleBlockObject.__StateRegister(__registry);
        // RoomBlockShapeCell falls between RoomBlockShape and RoomBlockShapes because "c" sorts
        // before "s". The three are distinct types with a call each.
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomBlockShape.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomBlockShapeCell.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomBlockShapes.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectBehaviour.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectBombedRevealDrawDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectCollectibleDrawDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectDraw.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameImage.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameInputs.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameRuns.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectGrappleBlockDrawDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectKindDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectLevelWrites.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlace.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlaceList.__StateRegister(__registry);
        // RoomObjectPlacement, RoomObjectPlacementDefinition and RoomObjectPlacementSetup follow
        // the same prefix rule: the bare name first, then its longer forms by the letter after the
        // shared prefix ("d" before "s").
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacement.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulation.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectProjectileRequest.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectRoom.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectRoomArgument.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectScrollChangeDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectScrollChanges.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSoundQueue.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectStepContext.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectStepOutcome.__StateRegister(__registry);
        // The eight SamusEater entries sit together because they share that prefix.
        // SamusEaterObjectDefinition comes before SamusEaterObjectDefinitions for the same prefix
        // reason as the trigger definitions above.
        global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterChewFrame.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObject.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDrawDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDraws.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjects.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SamusTriggerPoint.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SaveCompleted.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SaveConfirmationRequested.__StateRegister(__registry);
        // SaveStationActivation through SaveStationTriggerGeometry sort after SaveCompleted and
        // SaveConfirmationRequested because "savec" comes before "saves".
        global::SuperMetroid.Core.Rooms.RoomObjects.SaveStationActivation.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SaveStationAnimationDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SaveStationObject.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SaveStationPlace.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SaveStationSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SaveStationTriggerGeometry.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.ScriptedTerrainChangeDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.ScrollExtensionSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.ScrollReachRun.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.ScrollTriggerPlacements.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.ScrollTriggerSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.ShotBlockObjectDraws.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDrawDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDraws.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlocks.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeObject.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeObjects.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeSetup.__StateRegister(__registry);
        // SpeedBoosterEscapeStageDefinition and SpeedBoosterEscapeStageDefinitions are again two
        // types with two calls, singular first.
        global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeStageDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeStageDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterPickupDefinitions.__StateRegister(__registry);
        // Sixteen Station entries follow, from StationAccess to StationReward. StationAccess sorts
        // ahead of StationAccessObjectDefinition as the shorter prefix, and StationActivationEvent
        // follows every StationAccess name because "act" comes after "acc".
        global::SuperMetroid.Core.Rooms.RoomObjects.StationAccess.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationAccessObjectDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationAccessObjectDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationAccessRule.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationAccessRuleDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationAccessTimingDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationAccessUse.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationActivationEvent.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationAnimationDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationCompleted.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationObjectDrawDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationObjectDraws.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationObjects.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationOperationPhase.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationRefills.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.StationReward.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.TerrainChange.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.TerrainChangeFrame.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.TerrainChangeObject.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.WatchedMetroidRoom.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.WeaponBlockReactionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.WeaponShotBlock.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.WreckedShipAtticHeldPlaceObject.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomObjects.WreckedShipAtticHeldPlaceSetup.__StateRegister(__registry);
        // The namespace changes here to SuperMetroid.Core.Rooms.Scrolling. Its eighteen entries
        // keep the same case-insensitive name order, so ScrollExtensionDefinitions comes before
        // ScrollingSkyKeys ("e" before "i"), and ScrollingSkyKeys comes before ScrollObjects ("i"
        // before "o").
        global::SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.HorizontalCameraTargetDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.HorizontalCameraTargets.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.RoomCameraDistance.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.RoomCameraFloor.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.RoomScrollGrid.__StateRegister(__registry);
        // A converter type and a keys type are registered here in the same way as the scrolling
        // data types. Their place in the list comes only from the name order, with
        // RoomScrollStateJsonConverter before RoomScrollStateKeys ("j" before "k").
        global::SuperMetroid.Core.Rooms.Scrolling.RoomScrollStateJsonConverter.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.RoomScrollStateKeys.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.ScreenScrollChange.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.ScrollExtension.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.ScrollExtensionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.ScrollingSkyKeys.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.ScrollObjects.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Scrolling.ScrollTriggerObject.__StateRegister(__registry);
        // The two x-ray overlay types have their own namespace, SuperMetroid.Core.Rooms.Xray. They
        // are registered after the scrolling group and before the types declared directly in
        // SuperMetroid.Core.Rooms.
        global::SuperMetroid.Core.Rooms.Xray.XrayRoomOverlayDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Xray.XrayRoomOverlayDefinitions.__StateRegister(__registry);
        // Types declared directly in SuperMetroid.Core.Rooms come after all of its sub-namespace
        // groups rather than before them, so the sequence is not one sort over full names. These
        // fifteen entries run from ActiveRoomGeometry to XrayBlockRevealRules in the same
        // case-insensitive name order.
        global::SuperMetroid.Core.Rooms.ActiveRoomGeometry.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.GameplayMessageIdKeys.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomAssetCatalogs.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomCameraLead.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomCameraLeads.__StateRegister(__registry);
        // RoomDefinition and RoomDefinitions are registered one after the other as two types, with
        // the singular first because it is a prefix of the plural.
        global::SuperMetroid.Core.Rooms.RoomDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomDoorTransitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomGround.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomGroundDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomLevelArtwork.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomLevelArtworks.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.RoomStateSelectionContext.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.ShownMessage.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.XrayBlockRevealRules.__StateRegister(__registry);
        // The last three entries come from SuperMetroid.Core.Runtime.Attract, outside the Rooms
        // namespace. AttractDemoDriverDependencies is the final call, so once it returns without
        // throwing, every type in this method has had its __StateRegister run against the
        // registry.
        global::SuperMetroid.Core.Runtime.Attract.AttractDemoDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Runtime.Attract.AttractDemoDriver.__StateRegister(__registry);
        global::SuperMetroid.Core.Runtime.Attract.AttractDemoDriverDependencies.__StateRegister(__registry);
    }
}
