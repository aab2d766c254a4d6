/*
 * Passes one registry object, in a fixed sequence, to the static __StateRegister method of 200
 * types from the Phantoon, Ridley and SporeSpawn boss namespaces: 27 Phantoon, 141 Ridley and 32
 * SporeSpawn. Types4 holds no state of its own. It takes the registry as its only argument, hands
 * that same reference to each call, and returns nothing. The calls run one after another in the
 * written order, which follows the order of the fully qualified type names. If any call throws,
 * the exception leaves Types4 and the calls after it do not run.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph {
    /// <summary>
    /// Being private and static, Types4 can be called only from code inside GeneratedStateGraph, in
    /// any part of this partial class, and needs no instance. It does not test the registry for
    /// null. It forwards the reference exactly as received to every call, so any handling of a null
    /// value is left to each __StateRegister.
    /// </summary>
    private static void Types4(IStateGraphRegistry __registry) {
        // The Phantoon run has 27 calls, from PhantoonPathDefinitions through
        // PrePhantoonRoomBehavior. PrePhantoonRoomBehavior comes last because the sort is by full
        // name and "Pha" orders before "Pre". Likewise PhantoonPatternDefinitions precedes
        // PhantoonPatterns, since after the shared "Pattern" a "D" sorts before an "s". The
        // global:: alias makes every name here resolve from the root namespace, so a type or
        // namespace called SuperMetroid declared inside SuperMetroid.Core cannot capture these
        // references.
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonPathDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonPathSpeed.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonPatternDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonPatterns.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonPhase.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonPhaseTurn.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonPresentation.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonRageDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonRageFlameStart.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonRainFlameState.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonRainPattern.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonRainPatternDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonRandomDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonReactions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonRoundState.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonSoundDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonStartingFlamesState.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonSwoopState.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonTentaclesEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerDurations.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerSchedule.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonWave.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveShape.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveState.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Phantoon.PrePhantoonRoomBehavior.__StateRegister(__registry);
        // Ridley's Artwork sub-namespace contributes 5 calls. They are placed ahead of the rest of
        // the Ridley namespace because "Artwork" orders before "CeresBaby" at that point in the
        // full name. A type added under Artwork fits this run if the ordering is to hold.
        global::SuperMetroid.Core.Bosses.Ridley.Artwork.CeresRidleyGetawayBoostDelays.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyBreakupFrameDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyShades.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.Artwork.RidleySupplementalVisualDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyWingPose.__StateRegister(__registry);
        // Ridley types whose names start with Ceres take 37 calls, from CeresBaby to
        // CeresTurningFloor. CeresBaby precedes CeresBabyAction because a name that is a prefix of
        // another sorts first. CeresSelfDestructPhase follows CeresRidleyState because "Ri" sorts
        // before "Se".
        global::SuperMetroid.Core.Bosses.Ridley.CeresBaby.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresBabyAction.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresEncounter.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresEscape.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresEscapeDependencies.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresEscapeStarted.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresGetawayChamberWallDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresGetawayFlight.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyArenaDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyAttachment.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyAttackDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyBehaviorDependencies.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyEntityFactory.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyFightDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlight.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlightDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlightDependencies.__StateRegister(__registry);
        // The five CeresRidleyGetaway types sit together: Curve, Definitions, DriftStretch, Step
        // and ZoomStretch follow the letters C, De, Dr, S and Z after their shared prefix.
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyGetawayCurve.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyGetawayDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyGetawayDriftStretch.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyGetawayStep.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyGetawayZoomStretch.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyHealthBand.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyHealthBandDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyHits.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyPhase.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyPhaseTurn.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyShadeDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructWarning.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructWarningDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.CeresTurningFloor.__StateRegister(__registry);
        // Fourteen Norfair-prefixed Ridley types, from NorfairRidleyArenaDefinitions to
        // NorfairRidleyWoundBand, fall between the Ceres and Ridley runs only because N lies
        // between C and R in the sort.
        global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyArenaDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyBehaviorDependencies.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyCombat.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyCombatDependencies.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyDeath.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyHealthBand.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyHealthBandDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyMotionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyMovement.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyRevealDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyWoundBand.__StateRegister(__registry);
        // The remaining 85 types, each named with the Ridley prefix, run from
        // RidleyAfterburnChainState to RidleyWingDefinitions. Together with the 37 Ceres and 14
        // Norfair calls, this gives 136 calls for the Ridley namespace itself, on top of the 5
        // from its Artwork sub-namespace.
        global::SuperMetroid.Core.Bosses.Ridley.RidleyAfterburnChainState.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyAfterburnDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyAttackChoices.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyAudioRequests.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyAxisMotion.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyBody.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyBodyAnimation.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyBodyContact.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyBodyCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyBreakup.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyBreakupPieceEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyBreakupSource.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyCadenceDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyClawDrop.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyClawOffsets.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyCollision.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyCollisionComponent.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyCollisionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyColours.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyDrawing.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyDrawnTailLinkDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyEncounter.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyEntityFactory.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyExplosionBodyPartDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyExplosionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyExplosionFragmentState.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyExplosionSpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyEyeFadeDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyFacedAnimation.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyFacedX.__StateRegister(__registry);
        // RidleyFade follows RidleyFacedX because the names agree up to "Fa" and then "c" sorts
        // before "d". The four RidleyFade names then run in the order bare, Animations,
        // Definitions and Image.
        global::SuperMetroid.Core.Bosses.Ridley.RidleyFade.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyFadeAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyFadeDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyFadeImage.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyFireballAnimation.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyFireballAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyFireballDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyFlight.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyFlightDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyFlightState.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyGrabs.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyHealthShade.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyHealthShadeDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyHurtCarryLag.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyHurtFlashShowing.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyInertia.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyInertiaDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyInteractions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyLiquidDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyLiquidMotion.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyLungeDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyMapDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyMovementTargets.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyNeutralTailAction.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyPogoDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyPogoTailAction.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyPogoTailSettling.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyProjectileDamage.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyProjectileDamageDefinitions.__StateRegister(__registry);
        // RidleyProjectiles comes after RidleyProjectileDamageDefinitions because the names agree
        // through "Projectile" and then "D" sorts before "s". The same rule puts
        // RidleyProjectileDamage ahead of RidleyProjectileDamageDefinitions as its prefix.
        global::SuperMetroid.Core.Bosses.Ridley.RidleyProjectiles.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyRandomDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyReactions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyRestingTailAction.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyReveal.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleySamusInteractionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyShadeDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleySideBodyCollision.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleySoundDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleySteeredTailAction.__StateRegister(__registry);
        // Ten RidleyTail types run consecutively, from RidleyTail to RidleyTailTurn. RidleyTail is
        // first because it is a prefix of the other nine. RidleyTailLink likewise precedes
        // RidleyTailLinkDefinition and RidleyTailLinkPicture.
        global::SuperMetroid.Core.Bosses.Ridley.RidleyTail.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyTailAction.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyTailAngle.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyTailDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyTailLink.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyTailLinkDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyTailLinkPicture.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyTailReach.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyTailState.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyTailTurn.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyWallImpactDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyWingBeat.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.Ridley.RidleyWingDefinitions.__StateRegister(__registry);
        // The SporeSpawn namespace contributes 32 calls. SporeSpawnShades, from the Artwork
        // sub-namespace, comes first because "Artwork" orders before "SporeSpawnAnimations". The
        // 31 types directly in SporeSpawn follow it.
        global::SuperMetroid.Core.Bosses.SporeSpawn.Artwork.SporeSpawnShades.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnArenaDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnBehaviorDependencies.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCadenceDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingAnimation.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingChange.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingDraws.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingMutationDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingObjectDrawDefinitions.__StateRegister(__registry);
        // SporeSpawnCeilingObjects follows SporeSpawnCeilingObjectDrawDefinitions because "D"
        // sorts before "s" once "CeilingObject" ends. SporeSpawnColours follows
        // SporeSpawnCollisionDefinitions because "l" sorts before "o".
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingObjects.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCollision.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCollisionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnColours.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnDeathFadeStep.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnEmitter.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnEmitterState.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnHealthBand.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnHealthBandDefinitions.__StateRegister(__registry);
        // SporeSpawnHealthBands comes after SporeSpawnHealthBandDefinitions by the same letter
        // comparison, "D" before "s" after the shared "HealthBand".
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnHealthBands.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnProjectileAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnProjectileDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnRandomDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnReactions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSoundDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSpawnerBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeAnimation.__StateRegister(__registry);
        // SporeSpawnSporeBehavior is the final call, after SporeSpawnSpawnerBehavior because "Spa"
        // sorts before "Spo". Each of the 200 types appears once in the list. So once Types4
        // returns normally, every listed type has had its __StateRegister called exactly once with
        // this registry, in the order shown.
        global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeBehavior.__StateRegister(__registry);
    }
}
