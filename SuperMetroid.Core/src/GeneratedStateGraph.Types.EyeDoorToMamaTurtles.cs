/*
 * Passes a single registry object to the static __StateRegister method of 200 types, whose
 * namespaces run in alphabetical order from EyeDoor to MamaTurtles under
 * SuperMetroid.Core.Enemies, so that each type can record itself in that registry. All of the work
 * happens inside those per-type methods. Types8 keeps no state, returns nothing and only sets the
 * order of the calls. It is private to the partial class GeneratedStateGraph, so only code inside
 * that class, in any of its partial declarations, can call it. The calls run one after another in
 * a fixed order, with no branch, loop or early exit between them.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EyeDoor;
using SuperMetroid.Core.Enemies.FaceBlocks;
using SuperMetroid.Core.Enemies.FaceBlocks.Artwork;
using SuperMetroid.Core.Enemies.FallingSparks;
using SuperMetroid.Core.Enemies.Fireflea;
using SuperMetroid.Core.Enemies.Flies;
using SuperMetroid.Core.Enemies.FuneNamihe;
using SuperMetroid.Core.Enemies.Grapple;
using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.Enemies.Hibashi;
using SuperMetroid.Core.Enemies.Hoppers;
using SuperMetroid.Core.Enemies.Kago;
using SuperMetroid.Core.Enemies.KiHunters;
using SuperMetroid.Core.Enemies.Kzan;
using SuperMetroid.Core.Enemies.LavaJumpers;
using SuperMetroid.Core.Enemies.Magdollite;
using SuperMetroid.Core.Enemies.Magdollite.Artwork;
using SuperMetroid.Core.Enemies.MamaTurtles;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{

    /// <summary>
    /// Works only through side effects: the same __registry reference goes unchanged into every
    /// call, so all 200 registrations reach one object. Nothing here checks or replaces it. The
    /// calls are sorted by fully qualified type name, ignoring case. For example,
    /// Hoppers.HoppersBehavior comes before Hoppers.HopperSoundDefinitions because lower-case
    /// "hoppersb" sorts before "hoppers" followed by "o". An ordinal, case-sensitive sort would put
    /// the capital S first.
    /// </summary>
    private static void Types8(IStateGraphRegistry __registry)
    {
        // Each call is written with global:: and the full namespace. It therefore resolves from
        // the root namespace and ignores the using directives above, as well as any type or
        // namespace nearby with a clashing short name. The EyeDoor namespace gives the first two
        // entries. The singular animation type comes before its plural counterpart, because a
        // shorter name that is a prefix of a longer one sorts first.
        global::SuperMetroid.Core.Enemies.EyeDoor.EyeDoorSweatAnimation.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.EyeDoor.EyeDoorSweatAnimations.__StateRegister(__registry);
        // FaceBlocks adds nine entries, from here through FaceBlockSpawnSettings. The type in the
        // nested Artwork namespace comes first. This is because the full-name comparison reaches
        // "Artwork." before "BlueBrinstar...", and 'a' sorts before 'b'. Sub-namespaces are placed
        // where their full names fall in the order, not collected at the end.
        global::SuperMetroid.Core.Enemies.FaceBlocks.Artwork.FaceBlockShades.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockReactions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockSpawnSettings.__StateRegister(__registry);
        // FallingSparks adds eight entries. FallingSparksBehavior sits before FallingSparkState
        // even though the singular "Spark" stem looks shorter. Ignoring case, both names share
        // "fallingsparks", and then 'b' is compared with 't', which puts Behavior first.
        global::SuperMetroid.Core.Enemies.FallingSparks.FallingSparkAnimation.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FallingSparks.FallingSparkAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FallingSparks.FallingSparkCadenceDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FallingSparks.FallingSparkLaunch.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FallingSparks.FallingSparkLaunchDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FallingSparks.FallingSparkMotionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FallingSparks.FallingSparksBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FallingSparks.FallingSparkState.__StateRegister(__registry);
        // Fireflea adds ten entries. The BobbingFirefleaState and CirclingFirefleaState names
        // start with other words, yet they still belong to this block, because the sort key is the
        // full namespace-qualified name and not the short type name.
        global::SuperMetroid.Core.Enemies.Fireflea.BobbingFirefleaState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Fireflea.CirclingFirefleaState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Fireflea.FirefleaAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Fireflea.FirefleaBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Fireflea.FirefleaEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Fireflea.FirefleaEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Fireflea.FirefleaFlight.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Fireflea.FirefleaFlightState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Fireflea.FirefleaReactions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Fireflea.FirefleaSpawnSettings.__StateRegister(__registry);
        // Flies adds five entries. Its block ends with FlyMotionDefinitions because the plural
        // "Flies" prefix ('i') sorts before the singular "Fly" prefix ('y').
        global::SuperMetroid.Core.Enemies.Flies.FliesBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Flies.FliesEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Flies.FlyAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Flies.FlyEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Flies.FlyMotionDefinitions.__StateRegister(__registry);
        // FuneNamihe adds fourteen entries, the most until Gunship. Types prefixed Fune,
        // FuneNamihe and Namihe are mixed in this block by plain name order, so a Namihe-only type
        // is not kept next to the other Namihe types.
        global::SuperMetroid.Core.Enemies.FuneNamihe.FuneEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FuneNamihe.FuneEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheFireballAnimation.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheFireballAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheSpawnSettings.__StateRegister(__registry);
        // FuneSpawnSettings follows FuneNamiheSpawnSettings because, after the shared "fune", 'n'
        // sorts before 's'. It follows even though the name is shorter.
        global::SuperMetroid.Core.Enemies.FuneNamihe.FuneSpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FuneNamihe.NamiheEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FuneNamihe.NamiheEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.FuneNamihe.NamiheSpawnSettings.__StateRegister(__registry);
        // Grapple adds only two entries, a behavior type and a definitions type. No entity, state
        // or animation types from this namespace are registered here.
        global::SuperMetroid.Core.Enemies.Grapple.GrappleBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Grapple.GrappleTargetDefinitions.__StateRegister(__registry);
        // Gunship adds twenty-seven entries, through GunshipTopEntity. Types ending in Definition
        // and Definitions, such as the idle-bob pair, each get their own call. Registering one of
        // them does not register the other.
        global::SuperMetroid.Core.Enemies.Gunship.GunshipAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipBoardingDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipBottomEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipDustAnimation.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipDustAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipDustDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipDustPlacement.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipEvent.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipHoverSoundDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipIdleBob.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipIdleBobDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipLandingBrake.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipLiftoffDust.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipLightDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipMotionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipPartListingDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipPhaseDefinitions.__StateRegister(__registry);
        // GunshipPieces is placed before GunshipPieceState. Ignoring case, the two names match for
        // all thirteen characters of "gunshippieces", and the shorter name is then placed first.
        global::SuperMetroid.Core.Enemies.Gunship.GunshipPieces.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipPieceState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipSavePrompt.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipSavePromptRequested.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipSpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipTakeoffDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipTop.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Gunship.GunshipTopEntity.__StateRegister(__registry);
        // Hibashi adds fourteen entries. The collision-part entity, spawn-settings and state types
        // each have their own call, separate from the main HibashiEntity, HibashiEnemyState and
        // HibashiSpawnSettings calls.
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiCollisionPartEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiCollisionPartSpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiCollisionPartState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiEruptionPicture.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiEruptionStep.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiFlameSpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiPartListingDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiSpawnSettings.__StateRegister(__registry);
        // Hoppers adds fourteen entries. Its order shows the case-insensitive rule directly:
        // HoppersBehavior and HoppersEntity come before HopperSoundDefinitions,
        // HopperSpawnSettings and HopperSurfaces.
        global::SuperMetroid.Core.Enemies.Hoppers.HopperAnimationChoices.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hoppers.HopperAnimationDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hoppers.HopperAnimationKey.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hoppers.HopperAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hoppers.HopperCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hoppers.HopperDecisions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hoppers.HopperEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hoppers.HopperHopDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hoppers.HopperKindDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hoppers.HoppersBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hoppers.HoppersEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hoppers.HopperSoundDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hoppers.HopperSpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hoppers.HopperSurfaces.__StateRegister(__registry);
        // Kago adds eleven entries. Its projectile types start with "KagoBug" and sort ahead of
        // KagoDefinitions because 'b' precedes 'd'. They are not grouped by kind.
        global::SuperMetroid.Core.Enemies.Kago.KagoAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kago.KagoBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kago.KagoBugProjectileAnimation.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kago.KagoBugProjectileAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kago.KagoBugProjectileCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kago.KagoBugState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kago.KagoDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kago.KagoEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kago.KagoEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kago.KagoReactions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kago.KagoSpawnSettings.__StateRegister(__registry);
        // KiHunters adds eighteen entries. The acid-spit and acid-state types come first because
        // "Acid" sorts earliest. The Wings and Wing names at the end are compared as ordinary
        // strings: KiHunterWingsSpawnSettings comes before KiHunterWingState because 's' in
        // "wingss" sorts before 't' in "wingst".
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitAnimation.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterActionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterBodyEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterBodyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterMotionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterPartListingDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterReactions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterSpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingsBody.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingsEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingsSpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingState.__StateRegister(__registry);
        // Kzan adds eight entries, from KzanAnimations through KzanTopEntity. It registers a
        // bottom entity and a top entity separately, alongside the shared enemy-state and settings
        // types.
        global::SuperMetroid.Core.Enemies.Kzan.KzanAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kzan.KzanBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kzan.KzanBottomEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kzan.KzanEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kzan.KzanMotionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kzan.KzanPartListingDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kzan.KzanSpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Kzan.KzanTopEntity.__StateRegister(__registry);
        // LavaJumpers adds eight entries. The block holds types prefixed NorfairLavaJump and
        // Squeept, and only the namespace, not the type prefix, decides which block a type lands
        // in. NorfairLavaJumpDefinitions sorts first because "jumpd" is less than "jumpe".
        global::SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumpDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperFollowerEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperFollowerState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.LavaJumpers.SqueeptBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.LavaJumpers.SqueeptEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.LavaJumpers.SqueeptState.__StateRegister(__registry);
        // Magdollite adds thirty-two entries, the largest block here. The nested Artwork type
        // comes first for the same reason as in FaceBlocks: "Artwork." sorts ahead of
        // "MagdolliteBehavior" at the first differing character.
        global::SuperMetroid.Core.Enemies.Magdollite.Artwork.MagdolliteShades.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodySpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyState.__StateRegister(__registry);
        // MagdolliteComposite sits between the body and glow types. 'c' follows 'b' and precedes
        // 'g' in the shared comparison after the "magdollite" prefix.
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteComposite.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlowAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadSpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaAnimation.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteMotionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlaySpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdollitePartEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdollitePartListingDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdollitePartners.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdollitePartState.__StateRegister(__registry);
        // MagdollitePhaseDefinition and MagdollitePhaseDefinitions are two distinct types, each
        // with its own call. The singular comes first because it is a strict prefix of the plural.
        global::SuperMetroid.Core.Enemies.Magdollite.MagdollitePhaseDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdollitePhaseDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteReactions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteRiseStages.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteSoundDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteSpawnSettings.__StateRegister(__registry);
        // MamaTurtles adds eighteen entries and ends the list. The BabyTurtle types lead because
        // "BabyTurtle" sorts before "MamaTurtle".
        global::SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleSpawnSettings.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleAnimations.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleBehavior.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleCadenceDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleDamageBox.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleEnemyState.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleEntity.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleFamily.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleMotionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtlePartListingDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleShell.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleShellContourDefinitions.__StateRegister(__registry);
        // TurtleEntity is last because 't' follows every other first letter used in this
        // namespace. Nothing runs after this call, so the method returns once it completes.
        global::SuperMetroid.Core.Enemies.MamaTurtles.TurtleEntity.__StateRegister(__registry);
    }
}
