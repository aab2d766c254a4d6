/*
 * Passes one state-graph registry to a static __StateRegister method on each of 200 types,
 * registering every Mother Brain and Phantoon type listed here in a single call. The Mother Brain
 * namespace has 144 types and Phantoon has 56, three of them in Phantoon.Artwork. The calls run
 * strictly in sequence, one per line, and nothing returns or is collected. The only shared state
 * is the registry argument, which every call receives unchanged. If any call throws, the calls
 * below it do not run.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph {
    /// <summary>
    /// Private and void: its only effect is whatever each __StateRegister call does with the
    /// registry. Nothing here checks __registry for null, so the argument reaches every call
    /// exactly as received. Each listed type must expose a static __StateRegister that accepts an
    /// IStateGraphRegistry, or this method will not compile. Registering a new type in this range
    /// means adding one call line. The double-underscore names are used as they stand.
    /// </summary>
    private static void Types3(IStateGraphRegistry __registry) {
        // The list is sorted by fully qualified name, alphabetically and ignoring case. For
        // example, MotherBrainTubesEntity comes before MotherBrainTubeSpawnSettings, and Zebetites
        // before ZebetiteSpawnSettings, although a case-sensitive ordinal sort would reverse both
        // pairs. Nothing in this method shows whether registration order affects the result, so a
        // new entry is best placed where that ordering puts it.
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFadeProgress.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeath.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathDependencies.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathDraws.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathFadeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathObjectDrawDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFallingTubeDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFallingTubePopulationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFallingTubes.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFallingTubeState.__StateRegister(__registry);
        // Definitions types and state types are registered by the same call form. The method
        // treats a static-looking name such as MotherBrainFightDefinitions exactly like a
        // per-instance one such as MotherBrainFallingTubeState.
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFightDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFinishOffDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFinishSamusOffPhases.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFollowedTubeDrop.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFollowingExplosionState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainForcedSamusMovementResult.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainForwardWalkDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassBurst.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassDraws.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassObject.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassObjectDrawDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassObjects.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassPhase.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassProjectileRequest.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShardDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShardPlacement.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShards.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStage.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStageDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamDefinitions.__StateRegister(__registry);
        // The head group registers the entity, its cue, its dependencies and the head type itself
        // as four separate calls. Each type that takes part must be listed on its own line,
        // because none of these calls registers another type on its behalf.
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHead.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadCue.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadDependencies.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHealthBand.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHealthBandDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMainTubeDrop.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralRow.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralRowReveal.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMutationRequest.__StateRegister(__registry);
        // The neck types sit together only because of the alphabetical order.
        // MotherBrainNeckJointDefinition and MotherBrainNeckJointDefinitions differ by one letter
        // and are still registered separately.
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeck.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckJoint.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckJointDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckJointDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckKinematics.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckTurnDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainOnionRingDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainOnionRingState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPainfulWalkingDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainProjectileDependencies.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainProjectiles.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainProjectileState.__StateRegister(__registry);
        // The rainbow-beam types follow the same rule. The result, request, snapshot and movement
        // types each get their own call, alongside the sequence and effect types.
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowAndDeath.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowAndDeathDependencies.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowAttackPhases.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackSequence.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamEffect.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamGeometry.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamPushDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamRenderSnapshot.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamSamusMovement.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamStepRequests.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowExplosionRequest.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowImage.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRandomDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRandomSample.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainReactions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRevivalPhases.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomActors.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomChangeRequest.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomColorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFlashAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFlashDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFlashImage.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFxDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomMutationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomObjects.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainShake.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainShakeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainShotReaction.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainShotReactionResult.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainSoundDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainStaggerStage.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainThirdPhaseDeath.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainThirdPhaseFight.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeDrop.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeCollapseDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeCollapseProgress.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeDrop.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubesEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretDirectionDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretPose.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurrets.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWaitDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalkCounter.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalkDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalkGait.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalks.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWorldFrame.__StateRegister(__registry);
        // These types live in the Mother Brain namespace but do not start with MotherBrain. The
        // sort is by full name, so they follow MotherBrainWorldFrame: RainbowBeamAttackFrame sorts
        // after every MotherBrain name because r comes after m.
        SuperMetroid.Core.Bosses.MotherBrain.RainbowBeamAttackFrame.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.RainbowFramePart.__StateRegister(__registry);
        // The Rinka types run from RinkaAnimations to RinkaSpawnSettings. The singular
        // RinkaSpawnPointDefinition and the plural RinkaSpawnPointDefinitions are both listed.
        SuperMetroid.Core.Bosses.MotherBrain.RinkaAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.RinkaBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.RinkaCue.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.RinkaEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.RinkaLifeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.RinkaReactions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.RinkaSharedSpawn.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnPointDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnPointDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnReservations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnSettings.__StateRegister(__registry);
        // SamusRainbowFractionStep is in the Mother Brain namespace. It sits between the Rinka and
        // Zebetite types only because its name sorts there.
        SuperMetroid.Core.Bosses.MotherBrain.SamusRainbowFractionStep.__StateRegister(__registry);
        // The Zebetite types close the Mother Brain namespace. Zebetites sorts after
        // ZebetiteReactions because r comes before s, and it sorts before ZebetiteSpawnSettings
        // because it is a prefix of that name.
        SuperMetroid.Core.Bosses.MotherBrain.ZebetiteBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.ZebetiteBehaviorDependencies.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.ZebetiteDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.ZebetiteEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.ZebetiteEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.ZebetiteGenerationDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.ZebetiteHealthPicture.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.ZebetiteHealthPictureDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.ZebetitePulse.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.ZebetiteReactions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.Zebetites.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.MotherBrain.ZebetiteSpawnSettings.__StateRegister(__registry);
        // The nested Phantoon.Artwork namespace sorts ahead of the other Phantoon types because
        // Artwork precedes every Phantoon-prefixed name in the comparison. So its three types come
        // first in this group, even though they sit one namespace level deeper.
        SuperMetroid.Core.Bosses.Phantoon.Artwork.InstalledPhantoonDoorFrames.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.Artwork.PhantoonBodyLayerFrameDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.Artwork.PhantoonShades.__StateRegister(__registry);
        // The main Phantoon types follow the same alphabetical order. PhantoonColorDefinitions
        // precedes PhantoonColours, and PhantoonDoorChanged precedes
        // PhantoonDoorChangeDefinitions, because the shorter name matches as a prefix.
        SuperMetroid.Core.Bosses.Phantoon.PhantoonAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonArenaDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonAudioRequests.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonBehaviorDependencies.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyLook.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyVisibilityEffect.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyWaveEffect.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonCadenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonCasualFlame.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonCasualFlameBurst.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonCasualFlameDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonCasualFlameSchedule.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonCasualFlameState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonCollision.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonCollisionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonColorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonColours.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonCombat.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonDeath.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathDependencies.__StateRegister(__registry);
        // The singular PhantoonDeathExplosionDefinition and the plural
        // PhantoonDeathExplosionDefinitions are registered as separate types, like the neck-joint
        // and Rinka pairs above.
        SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathExplosionDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathExplosionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathExplosions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonDisplaySnapshot.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorChanged.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorChangeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorDraws.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorObjectDrawDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorObjects.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonEyeEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonEyeGaze.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonFadeProgress.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonFigureEightState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameMotionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameSpawnDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameSpawns.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonHealthBand.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonHealthBandDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonMotionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonMouthEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonOpening.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonOrbitingFlameState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonPart.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Phantoon.PhantoonPartListingDefinitions.__StateRegister(__registry);
        // PhantoonPath is the last call, so the method's work ends once this registration returns.
        // Any type sorting after it within this range would go below this line.
        SuperMetroid.Core.Bosses.Phantoon.PhantoonPath.__StateRegister(__registry);
    }
}
