/*
 * Registers about two hundred state types with an IStateGraphRegistry: the Yapping Maw, Yard and
 * Zoa enemy species, the shared enemy types, the escape-sequence timer, typewriter and explosion
 * types, and one front-end artwork type. Types11 keeps no state of its own, so every effect of a
 * __StateRegister call lands in the registry object the caller passes in, and the caller decides
 * when the batch runs. The method is private, so only members of GeneratedStateGraph can call it.
 * To add a type, add one line in its namespace group at its case-insensitive sorted place.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Registers one batch of state types with the given registry by calling each type's static
    /// __StateRegister in the order listed. The calls run one after another with no error handling,
    /// so an exception from any of them ends the batch: types above the failing line stay
    /// registered and those below are never reached. Every call receives the same registry
    /// instance, and each type appears exactly once in this method.
    /// </summary>
    private static void Types11(IStateGraphRegistry __registry)
    {
        // Each name starts with the global:: alias so that it resolves from the root namespace.
        // Without it, a type or namespace named SuperMetroid or Core declared inside
        // SuperMetroid.Core would be found first, and these lines would bind to the wrong symbol
        // or fail to compile. The nested enemy namespaces come before the types declared directly
        // in SuperMetroid.Core.Enemies, and YappingMaws, Yard and Zoa follow one another
        // alphabetically.
        global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCurlPhases.__StateRegister(__registry);
        // YappingMawEnemyState follows YappingMawCurlPhases because, after the shared "YappingMaw"
        // prefix, "e" sorts after "c". A __StateRegister written like the one in
        // TourianDoorDefinitions returns as soon as the registry's Begin reports false, so
        // reaching such a type a second time records nothing new for it.
        global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawHoldDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawLink.__StateRegister(__registry);
        // YappingMawReach comes before YappingMawReactions because the names first differ at the
        // fifth letter after the prefix, "h" against "t".
        global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawReach.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawReactions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawSpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawTarget.__StateRegister(__registry);
        // The Yard group starts here. Like every group in this method, it is ordered by type name
        // with letter case ignored.
        global::SuperMetroid.Core.Enemies.Yard.YardAirborneAnimationDefinition.__StateRegister(__registry);
        // YardAnimations follows YardAirborneAnimationDefinition because after "Yard" the second
        // letters differ, "i" before "n".
        global::SuperMetroid.Core.Enemies.Yard.YardAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardBehaviorDefinition.__StateRegister(__registry);
        // A name that is a prefix of another sorts first, so YardBehaviorDefinition comes right
        // before YardBehaviorDefinitions. The same rule puts YardDirectionDefinition before
        // YardDirectionDefinitions and YardTurnDefinition before YardTurnDefinitions.
        global::SuperMetroid.Core.Enemies.Yard.YardBehaviorDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardCrawlHeading.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardCrawlStep.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardCrawlVelocity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardDecisions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardDirectionDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardDirectionDefinitions.__StateRegister(__registry);
        // YardDirections follows YardDirectionDefinitions because at the first difference "s"
        // sorts after "d". YardKicks after YardKickDefinitions follows the same rule.
        global::SuperMetroid.Core.Enemies.Yard.YardDirections.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardKickDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardKicks.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardMotion.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardMotionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardReactions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardSpawnSettings.__StateRegister(__registry);
        // YardSuppressedCrawl follows YardSpawnSettings because "su" sorts after "sp".
        global::SuperMetroid.Core.Enemies.Yard.YardSuppressedCrawl.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardTurnDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardTurnDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardTurns.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Yard.YardVelocityDefinitions.__StateRegister(__registry);
        // The Zoa group begins here and follows Yard because "zoa" sorts after "yard".
        global::SuperMetroid.Core.Enemies.Zoa.ZoaAnimationChoices.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Zoa.ZoaAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Zoa.ZoaBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Zoa.ZoaCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Zoa.ZoaEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Zoa.ZoaEntity.__StateRegister(__registry);
        // ZoaSpeedDefinitions closes the Zoa group, and "sp" after "en" places it after
        // ZoaEnemyState and ZoaEntity.
        global::SuperMetroid.Core.Enemies.Zoa.ZoaSpeedDefinitions.__StateRegister(__registry);
        // Types declared directly in SuperMetroid.Core.Enemies start here, after all of its nested
        // namespaces. The order ignores case. EnemyPartnerHits comes before EnemyPartOffers
        // because "n" precedes "o". EnemyPickups comes before EnemyPickupState because "s"
        // precedes "t". A case-sensitive ordinal sort would put both capitalised names first.
        // Placing a new type by the same rule keeps the list easy to scan and makes duplicates
        // obvious.
        global::SuperMetroid.Core.Enemies.AwaitingRespawnEnemyPlace.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.BossShadings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.ClockedEnemyAiFrame.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.CommonParticipationEnemyEntity.__StateRegister(__registry);
        // EmptyRoomEnemyPopulationDefinition sorts before every "Enemy..." name because its second
        // letter "m" precedes "n".
        global::SuperMetroid.Core.Enemies.EmptyRoomEnemyPopulationDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyAnimationClock.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyAnimationCueContext.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyAnimationPlayback.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyAnimationPlayer.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyAudioQueue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyBeamFamilyVulnerability.__StateRegister(__registry);
        // EnemyAudioQueue, EnemyBeamFamilyVulnerability and the Bomb types run "a", "be", "bo".
        // Within the Bomb types, Context, HitContext and Reaction follow "c", "h", "r".
        global::SuperMetroid.Core.Enemies.EnemyBombContext.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyBombHitContext.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyBombReaction.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyBreakableTerrain.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyBreakableTerrainObjects.__StateRegister(__registry);
        // EnemyCameraXWrite precedes the Collision types because "ca" sorts before "co".
        // EnemyCollision then comes first among them by the prefix rule.
        global::SuperMetroid.Core.Enemies.EnemyCameraXWrite.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyCollision.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyCollisionComponent.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyCollisionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyCollisionDependencies.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyCollisionHitbox.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyCommonParticipation.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyCompositeListing.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyContactVulnerability.__StateRegister(__registry);
        // EnemyDeathAndDropState is the one type in this run from the nested Deaths namespace. It
        // is placed by its own name, between EnemyContactVulnerability and
        // EnemyDeathExplosionDefinitions.
        global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyDeathExplosionDefinitions.__StateRegister(__registry);
        // The explosion types show both tie rules. EnemyDeathExplosionDefinitions precedes
        // EnemyDeathExplosions because "d" precedes "s". EnemyDeathExplosions precedes
        // EnemyDeathExplosionState because, with case ignored, the shorter name is a prefix of the
        // longer.
        global::SuperMetroid.Core.Enemies.EnemyDeathExplosions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyDeathExplosionState.__StateRegister(__registry);
        // EnemyDeathsAndDrops follows the explosion names because after "EnemyDeath" its "s" sorts
        // after their "e". EnemyDefinitionIdKeys comes next because "dea" precedes "def".
        global::SuperMetroid.Core.Enemies.EnemyDeathsAndDrops.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyDefinitionIdKeys.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyDropChances.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyDropRoll.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyDrops.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyDropScatterDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyDropSelectionDefinitions.__StateRegister(__registry);
        // EnemyFollowerListingDefinitions precedes EnemyFollowerSpawnSettings because "l" sorts
        // before "s".
        global::SuperMetroid.Core.Enemies.EnemyFollowerListingDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyFollowerSpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyFrameContext.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyGlowStarted.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyHitboxContact.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyHitboxProbe.__StateRegister(__registry);
        // EnemyHitboxReactionCheck precedes EnemyHitboxRectangle because "reac" sorts before
        // "rect".
        global::SuperMetroid.Core.Enemies.EnemyHitboxReactionCheck.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyHitboxRectangle.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyLifecycle.__StateRegister(__registry);
        // Helper and extension classes such as this one and EnemyStateFlagExtensions are
        // registered like any other type. Every class named here must expose a static
        // __StateRegister that accepts an IStateGraphRegistry, or this method will not compile.
        global::SuperMetroid.Core.Enemies.EnemyMath.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyOccupant.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyOrdnanceVulnerability.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyOverreadServices.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPartnerHits.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPartOffers.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPassEvent.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPassEvents.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPickupAnimationDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPickupDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPickups.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPickupState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPlacedAt.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPlacedBySetup.__StateRegister(__registry);
        // EnemyPlaceHistory follows EnemyPlacedBySetup because, comparing "placed" with "placeh",
        // "d" sorts before "h". By the same comparison, EnemyPlaces precedes EnemyPlacing because
        // "e" sorts before "i".
        global::SuperMetroid.Core.Enemies.EnemyPlaceHistory.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPlaceOccupancy.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPlaceOrder.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPlaces.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPlacing.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPopulationLoader.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPopulationSurroundings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPowerBombContext.__StateRegister(__registry);
        // The power bomb types run Context, Lethal, Reaction. The shot types at EnemyShotContext
        // below use the same order, with HitContext after Context.
        global::SuperMetroid.Core.Enemies.EnemyPowerBombLethal.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPowerBombReaction.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyPresentation.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyProcessingWindow.__StateRegister(__registry);
        // EnemyProjectile follows EnemyProcessingWindow because "proj" sorts after "proc".
        global::SuperMetroid.Core.Enemies.EnemyProjectile.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyReaction.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyRoomBinding.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyRoomFx.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyRoomStatus.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemySession.__StateRegister(__registry);
        // EnemySession, EnemySheetDraw and EnemyShotContext run in this order because "se"
        // precedes "sh" and, within "sh", "e" precedes "o".
        global::SuperMetroid.Core.Enemies.EnemySheetDraw.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyShotContext.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyShotHitContext.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyShotLethal.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyShotReaction.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemySoundEffectDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemySpawn.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemySpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemySpeciesRegistrar.__StateRegister(__registry);
        // EnemySpeciesRegistrar precedes EnemySpeciesRegistry because the names first differ at
        // "a" against "y".
        global::SuperMetroid.Core.Enemies.EnemySpeciesRegistry.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyStackingOrder.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyStateFlagExtensions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyTerrain.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyTerrainProbe.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyTouchContext.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyVerticalProbe.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyView.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyVulnerabilities.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyVulnerabilityDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyWaitDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EnemyWeaponVulnerability.__StateRegister(__registry);
        // The run of names starting with "Enemy" ends here. FrameCounters and the remaining root
        // types follow alphabetically down to WeaponDamageFactor.
        global::SuperMetroid.Core.Enemies.FrameCounters.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KilledEnemy.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.LiquidSurfaceStilled.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.NeverPopulatedEnemyPlace.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.NormalShotOutcome.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.OccupiedEnemyPlace.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.PlacedRoomEnemyPopulationDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.PopulatedEnemyPlace.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.PopulationEnemySpawn.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.PoseRequestsDiscarded.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.ProjectilePassThrough.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.PseudoScrewCharge.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.QuadraticCurveClimb.__StateRegister(__registry);
        // The quadratic names are ordered first by their second word, "Curve" before "Speed", and
        // then by what follows it. QuadraticSpeedCurve precedes its Definitions and Place variants
        // by the prefix rule.
        global::SuperMetroid.Core.Enemies.QuadraticCurveSpeed.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.QuadraticSpeedCurve.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.QuadraticSpeedCurveDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.QuadraticSpeedCurvePlace.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.RandomSampleFieldSelections.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.RoomAreaProgress.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.RoomEnemyAuxiliaryDefinitionCatalog.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.RoomEnemyDefinition.__StateRegister(__registry);
        // RoomEnemyDefinition precedes RoomEnemyDefinitionCatalog, Entry and Lookup because it is
        // a prefix of each, and those three then follow "c", "e", "l".
        global::SuperMetroid.Core.Enemies.RoomEnemyDefinitionCatalog.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.RoomEnemyDefinitionEntry.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.RoomEnemyDefinitionLookup.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.RoomEnemyFrame.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.RoomEnemyLoadRequest.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.RoomEnemyOccupant.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.RoomEnemyPlace.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.RoomEnemyPlacement.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition.__StateRegister(__registry);
        // SpawnedObjectOwner precedes SpeciesOwnReactions because "spa" sorts before "spe".
        // SpriteGraphics follows with "spr".
        global::SuperMetroid.Core.Enemies.SpawnedObjectOwner.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.SpeciesOwnReactions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.SpriteGraphics.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.VacatedEnemyPlace.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.WeaponDamageFactor.__StateRegister(__registry);
        // The Escape.Artwork namespace comes before the types declared directly in Escape. This
        // matches how the nested enemy namespaces precede the root enemy types above.
        global::SuperMetroid.Core.Escape.Artwork.EscapeTimerComposition.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.Artwork.EscapeTimerPresentation.__StateRegister(__registry);
        // EscapeTimerPresentationDefinitions follows EscapeTimerPresentation by the prefix rule.
        // The Typewriter names come next because "ty" sorts after "ti".
        global::SuperMetroid.Core.Escape.Artwork.EscapeTimerPresentationDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.Artwork.EscapeTypewriterDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.Artwork.EscapeTypewriterLine.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.Artwork.EscapeTypewriterMessage.__StateRegister(__registry);
        // EscapeTypewriterMessageIdKeys follows EscapeTypewriterMessage by the prefix rule. It
        // precedes EscapeTypewriterPresentation because "m" sorts before "p".
        global::SuperMetroid.Core.Escape.Artwork.EscapeTypewriterMessageIdKeys.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.Artwork.EscapeTypewriterPresentation.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.EscapeDiagonalShaking.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.EscapeExplosionSite.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.EscapeTimer.__StateRegister(__registry);
        // EscapeTimer is a prefix of the names after it, so it comes first. EscapeTimerCadence
        // precedes EscapeTimerCadenceDefinitions by the same rule, and both precede
        // EscapeTimerDefinitions because "c" sorts before "d".
        global::SuperMetroid.Core.Escape.EscapeTimerCadence.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.EscapeTimerCadenceDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.EscapeTimerDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.EscapeTimerDrawing.__StateRegister(__registry);
        // EscapeTimeReadout sits between EscapeTimerDrawing and EscapeTimerPhaseDefinitions
        // because the comparison ignores case. After the shared "EscapeTimer" prefix, its next
        // letter "e" sorts after "d" and before "p".
        global::SuperMetroid.Core.Escape.EscapeTimeReadout.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.EscapeTimerPhaseDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.EscapeTypewriterGlyph.__StateRegister(__registry);
        // After "EscapeTypewriter", Glyph comes first with "g". State precedes Step because their
        // third letters are "a" and "e".
        global::SuperMetroid.Core.Escape.EscapeTypewriterState.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.EscapeTypewriterStep.__StateRegister(__registry);
        // The ZebesEscape names come last among the escape types because "z" sorts after "e".
        // ZebesEscapeDefinitions precedes ZebesEscapeExplosionDefinition because "d" precedes "e".
        global::SuperMetroid.Core.Escape.ZebesEscapeDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.ZebesEscapeExplosionDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Escape.ZebesEscapeExplosionDefinitions.__StateRegister(__registry);
        // ZebesEscapeExplosionDraw follows the two ZebesEscapeExplosionDefinition names because
        // "dr" sorts after "de".
        global::SuperMetroid.Core.Escape.ZebesEscapeExplosionDraw.__StateRegister(__registry);
        // This is the only front-end type in the batch, and it is registered last, after every
        // enemy and escape type.
        global::SuperMetroid.Core.Frontend.Artwork.FloorShots.__StateRegister(__registry);
    }
}
