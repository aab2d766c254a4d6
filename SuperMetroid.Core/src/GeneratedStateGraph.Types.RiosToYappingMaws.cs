/*
 * Passes one IStateGraphRegistry to the static __StateRegister method of 200 types under
 * SuperMetroid.Core.Enemies, from the Rios namespace through YappingMaws. The calls all sit in the
 * private static method Types10 of the partial GeneratedStateGraph class. They run one after
 * another on the caller's thread, in case-insensitive alphabetical order of each type's full name.
 * The same registry object goes to every call, so any change one call makes to it is visible to
 * the calls after it. An exception from any call ends the method and skips the rest.
 */
#nullable enable
using System.Collections.Immutable;
namespace SuperMetroid.Core
{
    public static partial class GeneratedStateGraph
    {
        /// <summary>
        /// Takes the registry as a non-nullable parameter under the file's nullable context, so
        /// passing null draws a compiler warning but is never checked at run time here. The method
        /// is private, so only members of GeneratedStateGraph can invoke it. It has no branches:
        /// every invocation runs all 200 calls, and calling it twice repeats every one of them
        /// against whatever registry is passed.
        /// </summary>
        private static void Types10(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            // Rios group, 21 calls: Geruta types, then Holtz, then Rio. Order across and within
            // groups is alphabetical by full name ignoring case. That puts Rios before Ripper,
            // since 'o' sorts before 'p', so a new call belongs at its sorted position. The
            // global:: prefix makes each name resolve from the root namespace, so a nested
            // namespace or member called SuperMetroid or Enemies inside SuperMetroid.Core cannot
            // capture it.
            global::SuperMetroid.Core.Enemies.Rios.GerutaBehavior.__StateRegister(__registry);
            // Each call is a plain statement, so anything __StateRegister might return is
            // discarded. Renaming or deleting a type listed here without updating its call stops
            // this file from compiling.
            global::SuperMetroid.Core.Enemies.Rios.GerutaCue.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.GerutaEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.GerutaEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.GerutaFollowerEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.GerutaFollowerState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.GerutaSwoopWing.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.HoltzAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.HoltzBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.HoltzCue.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.HoltzEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.HoltzEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.HoltzFollowerEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.HoltzFollowerState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.RioAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.RioBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.RioCue.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.RioEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.RioEntity.__StateRegister(__registry);
            // RioLaunchDefinitions comes before RioLaunches because the first differing letters
            // are 'D' and 'e', and 'd' sorts before 'e' once case is ignored.
            global::SuperMetroid.Core.Enemies.Rios.RioLaunchDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Rios.RioLaunches.__StateRegister(__registry);
            // Ripper group, 10 calls. Sorting uses the whole type name, not the shared word
            // Ripper, so GrappleRipperEntity, JetRipperEntity and OrdinaryRipperEntity all precede
            // RipperAnimations.
            global::SuperMetroid.Core.Enemies.Ripper.GrappleRipperEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Ripper.GrappleRipperSpawnSettings.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Ripper.JetRipperEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Ripper.OrdinaryRipperEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Ripper.RipperAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Ripper.RipperBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Ripper.RipperEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Ripper.RipperEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Ripper.RipperReactions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Ripper.RipperSpawnSettings.__StateRegister(__registry);
            // SaveStation group, 4 calls. SaveStationElectricity comes first because a name that
            // is a prefix of another sorts before it, followed by its Animation, Animations and
            // Definitions variants.
            global::SuperMetroid.Core.Enemies.SaveStation.SaveStationElectricity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SaveStation.SaveStationElectricityAnimation.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SaveStation.SaveStationElectricityAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SaveStation.SaveStationElectricityDefinitions.__StateRegister(__registry);
            // Sbug group, 9 calls, placed after SaveStation because the namespaces differ at their
            // second letter and 'a' sorts before 'b'.
            global::SuperMetroid.Core.Enemies.Sbug.SbugAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sbug.SbugBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sbug.SbugDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sbug.SbugEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sbug.SbugEntity.__StateRegister(__registry);
            // SbugLeg precedes SbugMovement and SbugMovementDefinitions, and the plain name again
            // sorts ahead of its longer form.
            global::SuperMetroid.Core.Enemies.Sbug.SbugLeg.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sbug.SbugMovement.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sbug.SbugMovementDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sbug.SbugSpawnSettings.__StateRegister(__registry);
            // Shaktool group, 18 calls, from ShaktoolAnimations to ShaktoolSpawnSettings. The
            // Segment names run Definition, Definitions, then State by the same prefix-then-letter
            // rule.
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolChain.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolChainMotion.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolChainSegment.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolCue.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolHeadPictureDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolHeadPictures.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolObjects.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolOrbitDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolReactions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolRoomControllerObject.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolRoomDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentDefinition.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolSpawnSettings.__StateRegister(__registry);
            // Shutters group, 18 calls. Destroyable, Growing, Kamer and Shootable types come
            // first, then the Shutter-prefixed types, then the two Vertical ones.
            global::SuperMetroid.Core.Enemies.Shutters.DestroyableShutterEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.GrowingShutterDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.GrowingShutterEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.GrowingShutterEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.GrowingShutterSection.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.GrowingShutterSpawnSettings.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.GrowingShutterWait.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.KamerEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.ShootableShutterEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.ShutterAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.ShutterReactions.__StateRegister(__registry);
            // This run shows that case is ignored. Ordinal comparison would put
            // ShutterSpawnSettings (capital S, code 0x53) before ShuttersBehavior (lowercase s,
            // code 0x73). Compared without case, "shuttersb" < "shutterse" < "shuttersp", which
            // gives ShuttersBehavior, ShuttersEntity, ShutterSpawnSettings. ShutterRest sits
            // before all three because 'r' < 's'.
            global::SuperMetroid.Core.Enemies.Shutters.ShutterRest.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.ShuttersBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.ShuttersEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.ShutterSpawnSettings.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.ShutterTrigger.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.VerticalShutterEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity.__StateRegister(__registry);
            // Skree group, 12 calls. MetalParticleBurstDefinitions leads because 'M' sorts before
            // 'S', even though the other names start with Skree.
            global::SuperMetroid.Core.Enemies.Skree.MetalParticleBurstDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skree.SkreeBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skree.SkreeEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skree.SkreeEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skree.SkreeMetareeAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skree.SkreeMetareeCue.__StateRegister(__registry);
            // SkreeMetareeCue and SkreeMetareeCues are separate types, and each gets its own call.
            // The shorter name goes first by the prefix rule.
            global::SuperMetroid.Core.Enemies.Skree.SkreeMetareeCues.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleAnimation.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticles.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skree.SkreeMotionDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skree.SkreeReactions.__StateRegister(__registry);
            // Skultera group, 6 calls, following Skree because 'r' sorts before 'u' at the third
            // letter.
            global::SuperMetroid.Core.Enemies.Skultera.SkulteraAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skultera.SkulteraBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skultera.SkulteraCue.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skultera.SkulteraEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skultera.SkulteraEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Skultera.SkulteraSpawnSettings.__StateRegister(__registry);
            // SpacePirates group, 40 calls, the largest here. The nested Artwork namespace comes
            // first because "Artwork" is compared against type names beginning with G, N, P, S and
            // W, and 'A' precedes all of them.
            global::SuperMetroid.Core.Enemies.SpacePirates.Artwork.NinjaSpacePirateShades.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.GoldNinjaSpacePirateDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.GoldNinjaSpacePirateEntity.__StateRegister(__registry);
            // NinjaPirateClawState comes before every NinjaSpacePirate name because "ninjap" sorts
            // before "ninjas".
            global::SuperMetroid.Core.Enemies.SpacePirates.NinjaPirateClawState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateCadenceDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateClawPoses.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateCue.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSide.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSoundDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSpawnSettings.__StateRegister(__registry);
            // PirateHitboxShotActions and PirateLaserState fall between the Ninja and SpacePirate
            // types by their leading letter 'P'.
            global::SuperMetroid.Core.Enemies.SpacePirates.PirateHitboxShotActions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.PirateLaserState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateCollisionDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateDecisions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateHitboxes.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateMotionDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileAnimation.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileCue.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateReactions.__StateRegister(__registry);
            // The Walking types come before the Wall types, since "walk" sorts before "wall" ('k'
            // < 'l').
            global::SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateCue.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateSide.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateSpawnSettings.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimb.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateCue.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateJump.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateSpawnSettings.__StateRegister(__registry);
            // Sparks group, 10 calls. SparkMovementDefinition and SparkMovementDefinitions are
            // distinct types, listed singular first.
            global::SuperMetroid.Core.Enemies.Sparks.SparkAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sparks.SparkBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sparks.SparkCue.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sparks.SparkEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sparks.SparkEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sparks.SparkMovementDefinition.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sparks.SparkMovementDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sparks.SparkReactions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sparks.SparkSpawnSettings.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Sparks.SparkTimingDefinitions.__StateRegister(__registry);
            // Waver group, 8 calls. WaverAnimationChoices precedes WaverAnimations because 'c'
            // sorts before 's' after the shared "WaverAnimation".
            global::SuperMetroid.Core.Enemies.Waver.WaverAnimationChoices.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Waver.WaverAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Waver.WaverBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Waver.WaverCue.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Waver.WaverEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Waver.WaverEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Waver.WaverMotionDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.Waver.WaverSpawnSettings.__StateRegister(__registry);
            // WorkRobots group, 22 calls. Artwork.WorkRobotShades leads for the same reason as the
            // SpacePirates artwork, and PoweredWorkRobotEntity precedes the Unpowered and
            // WorkRobot names.
            global::SuperMetroid.Core.Enemies.WorkRobots.Artwork.WorkRobotShades.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.UnpoweredWorkRobotEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.UnpoweredWorkRobotEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotCue.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotFoot.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotGlowAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotGlowDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaserAnimation.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaserAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaserDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLasers.__StateRegister(__registry);
            // WorkRobotLedgeWatch follows WorkRobotLasers because "la" sorts before "le".
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLedgeWatch.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotMotionDefinitions.__StateRegister(__registry);
            // WorkRobotMotionDefinitions sits before WorkRobotMoveStep because 't' sorts before
            // 'v' after "WorkRobotMo".
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotMoveStep.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotMoveStepDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotReactions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotSpawnSettings.__StateRegister(__registry);
            // WreckedShip group, 12 calls. SamusMotion is placed here by its namespace, not by its
            // type name, so it sits between the Artwork entry and the WreckedShipGhost types.
            global::SuperMetroid.Core.Enemies.WreckedShip.Artwork.WreckedShipGhostShades.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WreckedShip.SamusMotion.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostAppearance.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostAppearanceDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostBehavior.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostEnemyState.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostEntity.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFadeShade.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerTiming.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipTreadmillBlockDefinitions.__StateRegister(__registry);
            // YappingMaws group, 10 calls, the last namespace in the order.
            global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawAnimationDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawAttackDefinitions.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawAttackGeometry.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBehavior.__StateRegister(__registry);
            // YappingMawBites comes before YappingMawBodyProjectileAnimation because 'i' sorts
            // before 'o'.
            global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBites.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimation.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimations.__StateRegister(__registry);
            global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue.__StateRegister(__registry);
            // Nothing in the method catches or undoes anything. If any earlier call throws, this
            // call and any others after the throw never run, and changes already made to the
            // registry stay in place.
            global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCurl.__StateRegister(__registry);
        }
    }
}
