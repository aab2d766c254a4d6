/*
 * Calls a static __StateRegister on each of several hundred types, passing along one
 * IStateGraphRegistry in a fixed written order. Types20 covers Samus.Projectiles, Samus, Saves,
 * Spatial and the first part of World.RoomStates. Types21 resumes at RoomStateBranch and covers
 * the rest of World.RoomStates, World and the types at the SuperMetroid.Core root. Enums forwards
 * the same registry to Enums0 through Enums5. None of the three methods reads or keeps any value
 * of its own, and all of them are private, so only code inside GeneratedStateGraph can start a
 * registration pass.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Hands the registry to each listed type's own __StateRegister, one after another. This method
    /// keeps no state and does no checking, so what gets recorded for a type is decided entirely
    /// inside that type. Calls run with no exception handling: if one throws, the rest of the batch
    /// stays unregistered and the exception reaches the caller.
    /// </summary>
    private static void Types20(IStateGraphRegistry registry)
    {
        // Entries are grouped by namespace, with a nested namespace listed before its parent
        // (Samus.Projectiles before Samus, World.RoomStates before World). Within a namespace,
        // names run alphabetically without regard to case, which is why ProjectileTrails comes
        // before ProjectileTrailSelection. The registry receives the calls in exactly the order
        // written.
        SuperMetroid.Core.Samus.Projectiles.ProjectileTrailChoice.__StateRegister(registry);
        // ProjectileTrailChoice through ProjectileTrailSparkleAnimations all begin with
        // ProjectileTrail and are ordered by the letters after that prefix. A new type such as
        // ProjectileTrailColor would go right here, after Choice and before Definitions, because
        // "co" follows "ch" and comes before "de".
        SuperMetroid.Core.Samus.Projectiles.ProjectileTrailDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFrameKeys.__StateRegister(registry);
        // A name that is a prefix of another name sorts first, so ProjectileTrailPlacement comes
        // before PlacementDefinitions, PlacementGroup and PlacementList. ProjectileTrailPlacements
        // comes after PlacementList because the "s" after "Placement" follows "l".
        SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacement.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacementDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacementGroup.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacementList.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacements.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.ProjectileTrails.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.ProjectileTrailSelection.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.ProjectileTrailSparkleAnimations.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.ProjectileTriggerObjects.__StateRegister(registry);
        // The Samus-prefixed names start here, after ProjectileTriggerObjects, only because "s"
        // follows "p". Samus names get no separate block of their own; they are sorted in with
        // every other name in the namespace by their letters.
        SuperMetroid.Core.Samus.Projectiles.SamusBeamShotBehaviorDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusBeamShotBehaviors.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusBomb.__StateRegister(registry);
        // This entry's namespace is Samus.Movement, yet it sits among the Samus.Projectiles
        // entries by its short type name. SamusBombJumpMovement falls after SamusBomb, which is
        // its prefix, and before SamusBombJumpPhase, because "m" comes before "p". Moving it would
        // change the order in which the registry receives the calls.
        SuperMetroid.Core.Samus.Movement.SamusBombJumpMovement.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusBombProjectileSystem.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusBombSpreadLaunchDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusBombSpreadLaunches.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusComboDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusComboMechanics.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusDirectionAccelerations.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusHitBurstArtwork.__StateRegister(registry);
        // SamusMissileIgnition and the two SamusMuzzleOrigin entries sort by their fourth letter
        // after "Samus": "mi" comes before "mu". Both fall before SamusPowerBomb because "m" comes
        // before "p".
        SuperMetroid.Core.Samus.Projectiles.SamusMissileIgnition.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusMuzzleOriginDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusMuzzleOrigins.__StateRegister(registry);
        // The three SamusPowerBomb entries sit ahead of SamusProjectile because "pow" comes before
        // "pro". SamusPowerBombFuse comes before SamusPowerBombFuseData because it is that name's
        // prefix.
        SuperMetroid.Core.Samus.Projectiles.SamusPowerBombExplosionState.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusPowerBombFuse.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusPowerBombFuseData.__StateRegister(registry);
        // SamusProjectile starts the longest run of one prefix in this list, which lasts through
        // SamusProjectileTrailSide. A new SamusProjectile type belongs inside this run, placed by
        // the letters after "SamusProjectile".
        SuperMetroid.Core.Samus.Projectiles.SamusProjectile.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileAccelerations.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileAnimations.__StateRegister(registry);
        // Here the Definitions entry comes before its pair, because the "D" of CooldownDefinitions
        // comes before the "s" of Cooldowns. Two lines below, SamusProjectileDamage comes before
        // SamusProjectileDamageDefinitions, because the bare name is the prefix there. So a
        // Definitions type does not always sit on the same side of its partner.
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileCooldownDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileCooldowns.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileDamage.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileDamageDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionAxes.__StateRegister(registry);
        // The four SamusProjectileDirection entries, Axes, Definitions, JsonConverter and Keys,
        // follow the letters a, d, j and k after the shared prefix.
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionDefinitions.__StateRegister(registry);
        // A converter type is handed the registry like any other entry. Every type listed here
        // must define a static __StateRegister that accepts an IStateGraphRegistry, or this file
        // does not compile.
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionJsonConverter.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionKeys.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameIdKeys.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileKindDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileKinds.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileMotionDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileOverreads.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectilePlayback.__StateRegister(registry);
        // SamusProjectileSegmentBeat and SegmentKeys come before SamusProjectileSelection because
        // "seg" comes before "sel". The two Selection entries and the two SoundRouting entries
        // then each follow the prefix rule.
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegmentBeat.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegmentKeys.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileSelection.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileSelectionDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileSoundRouting.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileSoundRoutingDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileStartingDamage.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileSystem.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrail.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrailSide.__StateRegister(registry);
        // The SamusShot names come after the whole SamusProjectile run because "sh" follows "pr"
        // after "Samus". SamusShotBehavior comes before SamusShotBehaviors as its prefix.
        SuperMetroid.Core.Samus.Projectiles.SamusShotBehavior.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusShotBehaviors.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusShotFiring.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusShotKindState.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusShotPool.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate.__StateRegister(registry);
        // The Shinespark and ShotRefused entries come after every Samus name, because the second
        // letter "h" follows "a". ShotRefusedWhenFired comes before ShotRefusedWhenRun because "f"
        // comes before "r".
        SuperMetroid.Core.Samus.Projectiles.ShinesparkEchoFlight.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.ShinesparkEchoShotState.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.ShotRefusedWhenFired.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.ShotRefusedWhenRun.__StateRegister(registry);
        // The Spacetime, Spazer and Special entries follow "spac", "spaz" and "spec". The
        // SuperMissile and Wave entries then close the Samus.Projectiles group, so a new name
        // starting with a later letter would go after WaveSpecialAttackHoming.
        SuperMetroid.Core.Samus.Projectiles.SpacetimeBeamGraphicsDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SpacetimeShotOverwrite.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SpazerParticleState.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SpazerSpecialAttackFlight.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SpecialAttackParticle.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SpecialAttackParticleDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SpecialAttackParticleState.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SuperMissileDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SuperMissileFlight.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SuperMissileLinkHold.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.SuperMissileShotState.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.WaveBeamFlight.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.WaveParticleState.__StateRegister(registry);
        SuperMetroid.Core.Samus.Projectiles.WaveSpecialAttackHoming.__StateRegister(registry);
        // The parent Samus namespace starts here, after all of Samus.Projectiles.
        SuperMetroid.Core.Samus.HudItemKeys.__StateRegister(registry);
        // HudItemKeys comes before HudItems because "k" comes before "s". The Samus-prefixed names
        // follow, because "h" comes before "s".
        SuperMetroid.Core.Samus.HudItems.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusBombJump.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusCadenceDefinitions.__StateRegister(registry);
        // SamusCadenceDefinitions comes before SamusCeresRidleyEjectionState because "ca" comes
        // before "ce". SamusControl then leads its two longer variants, ControlFrame and
        // ControlMode, as their prefix.
        SuperMetroid.Core.Samus.SamusCeresRidleyEjectionState.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusCompatibility.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusControl.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusControlFrame.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusControlMode.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusDraygonGrabbedState.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusDraygonHoldDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusEnergyRestoration.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusFrameState.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusInputSnapshot.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusInventory.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusMovementHandOver.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusMovementModeDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusMovementModes.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusNoTransitionPose.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusOverreadServices.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusPeriodicDamage.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusPostDrawAudio.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusQuantity.__StateRegister(registry);
        // The two SamusReserveAutoRecovery entries differ only in State against Step, and "sta"
        // comes before "ste". SamusRoomView follows, because "ro" comes after "re".
        SuperMetroid.Core.Samus.SamusReserveAutoRecoveryState.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusReserveAutoRecoveryStep.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusRoomView.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusSpinSound.__StateRegister(registry);
        // SamusSpinSound, SamusState and SamusSuitDamage follow "sp", "st" and "su" after "Samus".
        // The Suit pair then follows the prefix rule.
        SuperMetroid.Core.Samus.SamusState.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusSuitDamage.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusSuitDamageDefinitions.__StateRegister(registry);
        SuperMetroid.Core.Samus.SamusTransitionShot.__StateRegister(registry);
        // Save documents, codecs and slot types are registered in the same pass as live gameplay
        // types, through the same entry point.
        SuperMetroid.Core.Saves.GameSaveJsonCodec.__StateRegister(registry);
        // Within Saves, the GameSave names come first, then the Save names, then the SuperMetroid
        // names, because "g" comes before "s" and "sa" comes before "su".
        SuperMetroid.Core.Saves.GameSaveJsonDocument.__StateRegister(registry);
        SuperMetroid.Core.Saves.GameSaveJsonFormat.__StateRegister(registry);
        SuperMetroid.Core.Saves.GameSaveSlotJsonDocument.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveAreaBossesJsonDocument.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveControllerJsonDocument.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveFieldCheck.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveFileHistoryKeys.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveGameTimeJsonDocument.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveInventoryJsonDocument.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveJson.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveJsonContext.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveProgressionJsonDocument.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveResourcesJsonDocument.__StateRegister(registry);
        // SaveSlotKeys, SaveSlotRetention, SaveSlots and SaveSlotStore show both rules at once.
        // Keys and Retention come first on "k" and "r". SaveSlots, which is the prefix, comes
        // before SaveSlotStore.
        SuperMetroid.Core.Saves.SaveSlotKeys.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveSlotRetention.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveSlots.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveSlotStore.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveSnapshotContext.__StateRegister(registry);
        SuperMetroid.Core.Saves.SaveStationPersistenceRequest.__StateRegister(registry);
        SuperMetroid.Core.Saves.SuperMetroidSaveSlot.__StateRegister(registry);
        SuperMetroid.Core.Saves.SuperMetroidSaveSnapshot.__StateRegister(registry);
        // Spatial unit and conversion types get their own entries, apart from the gameplay types
        // that use them.
        SuperMetroid.Core.Spatial.AngularSpeed.__StateRegister(registry);
        SuperMetroid.Core.Spatial.BackgroundPixels.__StateRegister(registry);
        SuperMetroid.Core.Spatial.CoordinateAxis.__StateRegister(registry);
        SuperMetroid.Core.Spatial.DisplayPixels.__StateRegister(registry);
        SuperMetroid.Core.Spatial.FineUnitComponent.__StateRegister(registry);
        SuperMetroid.Core.Spatial.FixedCoordinate.__StateRegister(registry);
        // The Floor entries run Conversions, Pixels, View and Zoom, and FloorZoom comes before
        // FloorZoomStep as its prefix. A new Floor type would be placed by the letters after
        // "Floor".
        SuperMetroid.Core.Spatial.FloorConversions.__StateRegister(registry);
        SuperMetroid.Core.Spatial.FloorPixels.__StateRegister(registry);
        SuperMetroid.Core.Spatial.FloorView.__StateRegister(registry);
        SuperMetroid.Core.Spatial.FloorZoom.__StateRegister(registry);
        SuperMetroid.Core.Spatial.FloorZoomStep.__StateRegister(registry);
        SuperMetroid.Core.Spatial.FxOverlayConversions.__StateRegister(registry);
        SuperMetroid.Core.Spatial.HorizontalDirectionKeys.__StateRegister(registry);
        SuperMetroid.Core.Spatial.HorizontalDirectionTurns.__StateRegister(registry);
        SuperMetroid.Core.Spatial.ImagePixels.__StateRegister(registry);
        SuperMetroid.Core.Spatial.MapPixels.__StateRegister(registry);
        SuperMetroid.Core.Spatial.MapScreenConversions.__StateRegister(registry);
        SuperMetroid.Core.Spatial.MapTiles.__StateRegister(registry);
        SuperMetroid.Core.Spatial.OverlayPixels.__StateRegister(registry);
        SuperMetroid.Core.Spatial.PixelFraction.__StateRegister(registry);
        SuperMetroid.Core.Spatial.PixelFractionCarry.__StateRegister(registry);
        SuperMetroid.Core.Spatial.PlaneConversions.__StateRegister(registry);
        SuperMetroid.Core.Spatial.PlanePixels.__StateRegister(registry);
        SuperMetroid.Core.Spatial.PowerOfTwoFraction.__StateRegister(registry);
        SuperMetroid.Core.Spatial.RoomBlocks.__StateRegister(registry);
        SuperMetroid.Core.Spatial.RoomGridConversions.__StateRegister(registry);
        SuperMetroid.Core.Spatial.RoomPixels.__StateRegister(registry);
        SuperMetroid.Core.Spatial.RoomScreens.__StateRegister(registry);
        SuperMetroid.Core.Spatial.RoomView.__StateRegister(registry);
        SuperMetroid.Core.Spatial.RotationAngle.__StateRegister(registry);
        SuperMetroid.Core.Spatial.RotationDirectionTurns.__StateRegister(registry);
        SuperMetroid.Core.Spatial.ScreenConversions.__StateRegister(registry);
        SuperMetroid.Core.Spatial.ScreenGeometry.__StateRegister(registry);
        SuperMetroid.Core.Spatial.ScreenPixels.__StateRegister(registry);
        // SignedEightEight comes before SignedSixteenSixteen because "e" comes before "s". Both
        // come before SpeedShare because "si" comes before "sp".
        SuperMetroid.Core.Spatial.SignedEightEight.__StateRegister(registry);
        SuperMetroid.Core.Spatial.SignedSixteenSixteen.__StateRegister(registry);
        SuperMetroid.Core.Spatial.SpeedShare.__StateRegister(registry);
        SuperMetroid.Core.Spatial.TowardDirection.__StateRegister(registry);
        SuperMetroid.Core.Spatial.Trigonometry.__StateRegister(registry);
        SuperMetroid.Core.Spatial.TrigonometryAngle.__StateRegister(registry);
        SuperMetroid.Core.Spatial.TurnStep.__StateRegister(registry);
        SuperMetroid.Core.Spatial.UnitComponent.__StateRegister(registry);
        SuperMetroid.Core.Spatial.UnsignedSixteenSixteen.__StateRegister(registry);
        SuperMetroid.Core.Spatial.VerticalDirectionTurns.__StateRegister(registry);
        // World.RoomStates is split across Types20 and Types21, so a batch boundary does not mark
        // a namespace boundary. An entry can move between the two methods only if the overall call
        // order stays the same.
        SuperMetroid.Core.World.RoomStates.BrinstarRoomEnemyPopulationDefinitions.__StateRegister(registry);
        // Each area has a RoomEnemyPopulationDefinitions entry followed by a RoomStateDefinitions
        // entry, because "e" comes before "s". The areas themselves follow the alphabet by their
        // first letters.
        SuperMetroid.Core.World.RoomStates.BrinstarRoomStateDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.CeresRoomEnemyPopulationDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.CeresRoomStateDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.CrateriaRoomEnemyPopulationDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.CrateriaRoomStateDefinitions.__StateRegister(registry);
        // LoadedRoomAssets falls between the Crateria and Maridia pairs only because "l" comes
        // between "c" and "m". It is not grouped with the area entries for any other reason.
        SuperMetroid.Core.World.RoomStates.LoadedRoomAssets.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.MaridiaRoomEnemyPopulationDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.MaridiaRoomStateDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.NorfairRoomEnemyPopulationDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.NorfairRoomStateDefinitions.__StateRegister(registry);
        // The RoomEnemyPopulationDefinitions without an area prefix sorts under R. That puts it
        // apart from the area-specific population entries it shares most of its name with.
        SuperMetroid.Core.World.RoomStates.RoomEnemyPopulationDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.RoomEntry.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.RoomLevelDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.RoomMainBehavior.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.RoomSetupBehavior.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.RoomSetupComposition.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.RoomSetupEnemiesLoaded.__StateRegister(registry);
        // This is the last call of this batch. The next registration, RoomStateBranch, opens
        // Types21.
        SuperMetroid.Core.World.RoomStates.RoomSetupPlacing.__StateRegister(registry);
    }

    /// <summary>
    /// This is the second half of the World.RoomStates list, followed by World and then the types
    /// that sit directly in SuperMetroid.Core. It follows the same rules as Types20: plain
    /// sequential calls, nothing caught, and the registry passed on unchanged.
    /// </summary>
    private static void Types21(IStateGraphRegistry registry)
    {
        // The alphabetical run continues here without a break, and RoomStateBranch follows
        // RoomSetupPlacing because "se" comes before "st". The Tourian and WreckedShip pairs come
        // after all the Room and SelectedRoom names because of their first letters.
        SuperMetroid.Core.World.RoomStates.RoomStateBranch.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.RoomStateChoice.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.RoomStateCondition.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.RoomStateSelection.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.RoomStateSelectionDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.RoomStateSettings.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.RoomTilesetArtwork.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.RoomTurningFloorDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.RoomTurningFloors.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.SelectedRoom.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.TourianRoomEnemyPopulationDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.WreckedShipRoomEnemyPopulationDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.RoomStates.WreckedShipRoomStateDefinitions.__StateRegister(registry);
        // The parent World namespace starts here, after all of World.RoomStates.
        SuperMetroid.Core.World.AcceptedFrameBoundary.__StateRegister(registry);
        // Each ...Dependencies type has its own entry, right after the type whose name it extends.
        // Registering one of the pair does not register the other.
        SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies.__StateRegister(registry);
        // AcceptedFrameBoundary and its Dependencies entry come before ActiveRoomState because
        // "acc" comes before "act".
        SuperMetroid.Core.World.ActiveRoomState.__StateRegister(registry);
        SuperMetroid.Core.World.BackgroundScrollPhase.__StateRegister(registry);
        SuperMetroid.Core.World.CeresElevatorShaftMain.__StateRegister(registry);
        SuperMetroid.Core.World.CeresFallingDebrisMain.__StateRegister(registry);
        SuperMetroid.Core.World.CeresRidleyGetawayMain.__StateRegister(registry);
        SuperMetroid.Core.World.CompiledRoomEnemyDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.CrocomireRoomShakingMain.__StateRegister(registry);
        SuperMetroid.Core.World.DachoraShaftCameraMain.__StateRegister(registry);
        // The Door entries run CameraAlignmentState, DestinationLoad, FadeShades, SetupRoom,
        // TransitionColourDefinitions and TransitionRunner, sorted by the word after "Door".
        // DoorTransitionRunnerDependencies comes right after its base name.
        SuperMetroid.Core.World.DoorCameraAlignmentState.__StateRegister(registry);
        SuperMetroid.Core.World.DoorDestinationLoad.__StateRegister(registry);
        SuperMetroid.Core.World.DoorFadeShades.__StateRegister(registry);
        SuperMetroid.Core.World.DoorSetupRoom.__StateRegister(registry);
        SuperMetroid.Core.World.DoorTransitionColourDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.DoorTransitionRunner.__StateRegister(registry);
        SuperMetroid.Core.World.DoorTransitionRunnerDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.ElevatorDoorBlocks.__StateRegister(registry);
        SuperMetroid.Core.World.EnemyDrawList.__StateRegister(registry);
        SuperMetroid.Core.World.EnemyDrawListDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.EnemyFramePhase.__StateRegister(registry);
        SuperMetroid.Core.World.EnemyFramePhaseDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.EnemyFrameResult.__StateRegister(registry);
        SuperMetroid.Core.World.EnemyRoomEffects.__StateRegister(registry);
        SuperMetroid.Core.World.EnemyRoomEffectsDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.EnemyRoomEffectSite.__StateRegister(registry);
        SuperMetroid.Core.World.EnemyRoomMainHooks.__StateRegister(registry);
        SuperMetroid.Core.World.EscapeDiagonalQuake.__StateRegister(registry);
        SuperMetroid.Core.World.EscapeRoomEffects.__StateRegister(registry);
        SuperMetroid.Core.World.EscapeShakingMain.__StateRegister(registry);
        SuperMetroid.Core.World.GameplayActorDrawing.__StateRegister(registry);
        SuperMetroid.Core.World.GameplayActorDrawingDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.GameplayHudSetup.__StateRegister(registry);
        SuperMetroid.Core.World.GameplayHudSetupDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.GameplayScreenLayers.__StateRegister(registry);
        SuperMetroid.Core.World.LiquidWaveAndStatueDescent.__StateRegister(registry);
        SuperMetroid.Core.World.MaridiaElevatubeMain.__StateRegister(registry);
        SuperMetroid.Core.World.MessageBoxFlow.__StateRegister(registry);
        SuperMetroid.Core.World.MessageBoxFlowDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.MessageBoxOutcome.__StateRegister(registry);
        SuperMetroid.Core.World.RoomEnemyCompatibility.__StateRegister(registry);
        SuperMetroid.Core.World.RoomEnemyRuntimeServices.__StateRegister(registry);
        SuperMetroid.Core.World.RoomEnemyScenery.__StateRegister(registry);
        SuperMetroid.Core.World.RoomEnemySpecies.__StateRegister(registry);
        SuperMetroid.Core.World.RoomEnemySpeciesDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.RoomEnemySystem.__StateRegister(registry);
        SuperMetroid.Core.World.RoomEnemySystemDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.RoomLoader.__StateRegister(registry);
        SuperMetroid.Core.World.RoomLoaderDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.RoomMainUpdate.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectArtwork.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectBlockDrawing.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectFamilySetups.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectFramePhase.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectFramePhaseDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectFx.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectPopulationLoader.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectPopulationLoaderDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectRuntimeServices.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectSamusAccess.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectServices.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectSetupContext.__StateRegister(registry);
        // RoomObjectsReachedByEnemies falls between RoomObjectSetupContext and RoomObjectSystem.
        // This only happens when case is ignored: "sr" comes between "se" and "sy". Under ordinal
        // comparison, the uppercase "S" names would all come before the lowercase "s".
        SuperMetroid.Core.World.RoomObjectsReachedByEnemies.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectSystem.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectThrownProjectileSpawners.__StateRegister(registry);
        SuperMetroid.Core.World.RoomObjectVisuals.__StateRegister(registry);
        // RoomScope comes before RoomScopeConstruction as its prefix, and RoomSky follows because
        // "sc" comes before "sk".
        SuperMetroid.Core.World.RoomScope.__StateRegister(registry);
        SuperMetroid.Core.World.RoomScopeConstruction.__StateRegister(registry);
        SuperMetroid.Core.World.RoomSky.__StateRegister(registry);
        SuperMetroid.Core.World.RoomTourianStatues.__StateRegister(registry);
        SuperMetroid.Core.World.RoomTransitionCarryOver.__StateRegister(registry);
        SuperMetroid.Core.World.RuntimeArtwork.__StateRegister(registry);
        SuperMetroid.Core.World.RuntimeArtworkDependencies.__StateRegister(registry);
        // SamusElevatorFooting and the other Samus names below belong to the World namespace, not
        // Samus. They are registered here, by their World position, and apart from the Samus group
        // in Types20.
        SuperMetroid.Core.World.SamusElevatorFooting.__StateRegister(registry);
        SuperMetroid.Core.World.SamusFramePhases.__StateRegister(registry);
        SuperMetroid.Core.World.SamusFramePhasesDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.SamusInitialization.__StateRegister(registry);
        SuperMetroid.Core.World.SamusPoseMovementRun.__StateRegister(registry);
        SuperMetroid.Core.World.SamusPoseTransitionPhase.__StateRegister(registry);
        SuperMetroid.Core.World.SamusPoseTransitionPhaseDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.SavedGameAppearanceDefinitions.__StateRegister(registry);
        SuperMetroid.Core.World.ScrollingSkyMain.__StateRegister(registry);
        SuperMetroid.Core.World.TourianStatueRoom.__StateRegister(registry);
        SuperMetroid.Core.World.TourianStatueSequence.__StateRegister(registry);
        SuperMetroid.Core.World.TourianStatueSequenceDependencies.__StateRegister(registry);
        SuperMetroid.Core.World.TourianStatueSequenceRoom.__StateRegister(registry);
        SuperMetroid.Core.World.UntouchedRoomObjects.__StateRegister(registry);
        // XrayReveal closes the World group, so a new World type whose name sorts after it would
        // be added just above the comment that introduces the unqualified names.
        SuperMetroid.Core.World.XrayReveal.__StateRegister(registry);
        // These names are written without a namespace. Because the file-scoped namespace is
        // SuperMetroid.Core, C# finds them there or in an enclosing namespace. The entries above
        // are spelled out in full and are looked up from that same namespace.
        BuildIdentity.__StateRegister(registry);
        // The unqualified names keep the same case-insensitive order: BuildIdentity,
        // DefinitionRun, ElapsedUpdates, Ensure, and so on.
        DefinitionRun.__StateRegister(registry);
        ElapsedUpdates.__StateRegister(registry);
        Ensure.__StateRegister(registry);
        NextUpdateHold.__StateRegister(registry);
        PacedCountdown.__StateRegister(registry);
        ReadOnlySpanQueries.__StateRegister(registry);
        SpeciesCompositionAttribute.__StateRegister(registry);
        // The registration support types are themselves handed the registry here, alongside the
        // game types.
        StateGraphAssemblyAttribute.__StateRegister(registry);
        // The StateGraph entries come after SpeciesCompositionAttribute because "st" follows "sp".
        // Among themselves they follow AssemblyAttribute, CatalogInitializations, CatalogMember,
        // Field, Name and Restore.
        StateGraphCatalogInitializations.__StateRegister(registry);
        StateGraphCatalogMember.__StateRegister(registry);
        StateGraphField.__StateRegister(registry);
        StateGraphName.__StateRegister(registry);
        StateGraphRestore.__StateRegister(registry);
        // UnsupportedGameStateException comes before the Update entries because "un" comes before
        // "up". UpdateAlternation, UpdateCountdown and UpdateCycle follow "a", "co" and "cy".
        UnsupportedGameStateException.__StateRegister(registry);
        UpdateAlternation.__StateRegister(registry);
        UpdateCountdown.__StateRegister(registry);
        UpdateCycle.__StateRegister(registry);
    }

    /// <summary>
    /// Enum registration is split into six batches, Enums0 to Enums5. They run strictly in this
    /// order, and nothing is caught between them: an exception in one batch leaves the later
    /// batches unregistered.
    /// </summary>
    private static void Enums(IStateGraphRegistry registry)
    {
        // Enums0 receives the registry first. Each later batch starts only after the one before it
        // has returned.
        Enums0(registry);
        Enums1(registry);
        Enums2(registry);
        Enums3(registry);
        Enums4(registry);
        // Enums5 is the last call, so Enums returns only after all six batches have returned
        // without throwing.
        Enums5(registry);
    }
}
