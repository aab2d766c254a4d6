/*
 * Resolves a type's full name to the call that registers that type with an IStateGraphRegistry,
 * split over three lookup methods that each cover a fixed set of names. Each method switches on
 * the exact string. For a class it calls that type's static __StateRegister with the same
 * registry. For an enum it calls the registry's Enum method with that enum as the type argument, a
 * StateGraphName built from the same string, and false. A match registers and returns true, while
 * any other name, null included, registers nothing and returns false. The methods keep no state of
 * their own, so the order in which they are called does not change what each one does.
 */
using System;
using System.Runtime.CompilerServices;

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Bosses.Ridley;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Animals;
using SuperMetroid.Core.Enemies.Beetom;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.Cacatac;
using SuperMetroid.Core.Enemies.Chozo;
using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Enemies.EyeDoor;
using SuperMetroid.Core.Enemies.FaceBlocks;
using SuperMetroid.Core.Enemies.Nuclear;
using SuperMetroid.Core.Enemies.NoobTube;
using SuperMetroid.Core.Enemies.PipeBugs;
using SuperMetroid.Core.Enemies.Powamp;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Enemies.Rios;
using SuperMetroid.Core.Enemies.Ripper;
using SuperMetroid.Core.Enemies.Sparks;
using SuperMetroid.Core.Enemies.WreckedShip;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Frontend.CeresCinematics;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Frontend.GameOver;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Frontend.Options;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Title;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Areas.Maridia;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.World;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.Core;

/// <summary>
/// Map from a type's full .NET name to its static registrar. Each listed
/// class has a static __StateRegister(IStateGraphRegistry) method and each
/// listed enum is registered with the registry directly, so dispatch is a
/// static switch over literal strings.
/// </summary>
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Covers the first name set: 28 class cases and 6 enum cases. Worked case:
    /// DeclaredIn18("SuperMetroid.Core.Fx.RoomShakeFrameResult", r) matches the
    /// RoomShakeFrameResult label, calls Fx.RoomShakeFrameResult.__StateRegister(r) and returns
    /// true. DeclaredIn19, given that same string, finds no label and returns false. The registry
    /// argument is handed straight on without being checked or kept.
    /// </summary>
    private static bool DeclaredIn18(string name, IStateGraphRegistry __registry)
    {
        // C# compares string switch labels by ordinal equality, so matching is exact and
        // case-sensitive. A lowercased name, a short name without its namespace, or one with stray
        // spaces misses every label and reaches default. A null name also reaches default because
        // no label here is null, so the switch itself never throws on the name.
        switch (name)
        {
            // Class cases pass the whole job to the type's own registrar; what gets registered,
            // and whether related types come along, is decided inside __StateRegister, not here.
            // The label text and the called type are written separately, so renaming or moving a
            // type means editing both. If only the type changed, a lookup by its new full name
            // would fall through to default and return false.
            case "SuperMetroid.Core.Areas.Ceres.CeresDoorBehaviorDependencies":
                Areas.Ceres.CeresDoorBehaviorDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Ceres.CeresDoorCadenceDefinitions":
                Areas.Ceres.CeresDoorCadenceDefinitions.__StateRegister(__registry);
                return true;
            // The label spells the full path from SuperMetroid, while the call starts at Areas.
            // The shorter form resolves because this code sits inside namespace SuperMetroid.Core,
            // so both point at the same type as long as their segments after SuperMetroid.Core
            // agree.
            case "SuperMetroid.Core.Areas.Maridia.MaridiaElevatubeRideStart":
                Areas.Maridia.MaridiaElevatubeRideStart.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.FakeKraidEnemyState":
                Bosses.Kraid.FakeKraidEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidContactDefinitions":
                Bosses.Kraid.KraidContactDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainCollisionDefinitions":
                Bosses.MotherBrain.MotherBrainCollisionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFade":
                Bosses.MotherBrain.MotherBrainFade.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomMutationDefinitions":
                Bosses.MotherBrain.MotherBrainRoomMutationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonMotionDefinitions":
                Bosses.Phantoon.PhantoonMotionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.NorfairRidleyArenaDefinitions":
                Bosses.Ridley.NorfairRidleyArenaDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoProjectileSide":
                Bosses.Torizo.TorizoProjectileSide.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.AimAngleSlope":
                Compatibility.AimAngleSlope.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.DachoraGlowCycle":
                Compatibility.DachoraGlowCycle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.ElevatubeInheritedFraction":
                Compatibility.ElevatubeInheritedFraction.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.ShortCircleProduct":
                Compatibility.ShortCircleProduct.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.YardFallAcceleration":
                Compatibility.YardFallAcceleration.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Elevator.ElevatorActorDefinitions":
                Enemies.Elevator.ElevatorActorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCueContext":
                Enemies.Projectiles.EnemyProjectileCueContext.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Sparks.SparkReactions":
                Enemies.Sparks.SparkReactions.__StateRegister(__registry);
                return true;
            // EnemyDeathExplosionDefinitions is declared directly in SuperMetroid.Core.Enemies, so
            // its label has one segment fewer than the Elevator, Projectiles and Sparks entries
            // above it. A label must carry exactly the namespace the type lives in, with no
            // sub-namespace added or dropped.
            case "SuperMetroid.Core.Enemies.EnemyDeathExplosionDefinitions":
                Enemies.EnemyDeathExplosionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingSpriteSheets":
                Frontend.Ending.EndingSpriteSheets.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectListedOrders":
                Fx.ColourEffects.ColourEffectListedOrders.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.RoomShakeFrameResult":
                Fx.RoomShakeFrameResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChangeDefinitions":
                Rooms.RoomObjects.BlockReactionChangeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleDrawKeys":
                Rooms.RoomObjects.CollectibleDrawKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameInputs":
                Rooms.RoomObjects.RoomObjectFrameInputs.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusCameraPlacedCheckpoint":
                Samus.Movement.SamusCameraPlacedCheckpoint.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseAnimation":
                Samus.Poses.SamusPoseAnimation.__StateRegister(__registry);
                return true;
            // Enum cases work differently from class cases: nothing on the enum is called, and the
            // registry is asked to register the type itself through Enum<T>. The type argument
            // decides which enum is registered, and the StateGraphName is built from the same text
            // as the label. The label, the type argument and the name argument must therefore all
            // name one type.
            case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleAction":
                // A new StateGraphName is built on each matching call rather than stored. The
                // trailing false is the same for every enum case in all three methods, so an enum
                // added beside these would normally copy it.
                __registry.Enum<Enemies.Nuclear.NuclearWaffleAction>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleAction"), false);
                return true;
            // DeathSequenceStep is written without a namespace prefix in the type argument, so it
            // is found through the using directive for SuperMetroid.Core.Frontend. This line
            // therefore depends on that directive staying in place.
            case "SuperMetroid.Core.Frontend.DeathSequenceStep":
                __registry.Enum<DeathSequenceStep>(new StateGraphName("SuperMetroid.Core.Frontend.DeathSequenceStep"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingRewardGestureCue":
                __registry.Enum<Frontend.Ending.EndingRewardGestureCue>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingRewardGestureCue"), false);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMenuOutcome":
                __registry.Enum<Frontend.FileSelect.FileSelectMenuOutcome>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.FileSelectMenuOutcome"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Options.GameOptionsSpecialRow":
                __registry.Enum<Frontend.Options.GameOptionsSpecialRow>(new StateGraphName("SuperMetroid.Core.Frontend.Options.GameOptionsSpecialRow"), false);
                return true;
            case "SuperMetroid.Core.Fx.RoomColourEffectProgress":
                // RoomColourEffectProgress is likewise unqualified and is reached through the
                // using directive for SuperMetroid.Core.Fx, whereas the class case for
                // RoomShakeFrameResult above spells the Fx prefix out. Either form names the same
                // namespace.
                __registry.Enum<RoomColourEffectProgress>(new StateGraphName("SuperMetroid.Core.Fx.RoomColourEffectProgress"), false);
                return true;
            // This is the only path that registers nothing. False means this method has no entry
            // for the name, not that a registration failed. A matched case returns true as soon as
            // its call completes, without inspecting any result. If a registrar or the registry
            // throws, the exception leaves this method and neither value is returned.
            default: return false;
        }
    }

    /// <summary>
    /// Covers the second name set, with the same shape as DeclaredIn18: 26 class cases and 6 enum
    /// cases, each one exact match, one registration call, then true. The compiler rejects a label
    /// repeated within one switch. Nothing here stops the same name from also being listed in
    /// DeclaredIn18 or DeclaredIn20, and both methods would then answer true for it.
    /// </summary>
    private static bool DeclaredIn19(string name, IStateGraphRegistry __registry)
    {
        // Case order does not affect the result. Labels are distinct constants, so at most one can
        // match, and placing classes before enums only groups them for reading.
        switch (name)
        {
            // Worked case: "SuperMetroid.Core.Areas.Ceres.CeresSteamFactory" lands here, calls
            // CeresSteamFactory.__StateRegister once and returns true. DeclaredIn18, handed the
            // same string, returns false, because its only Ceres labels are
            // CeresDoorBehaviorDependencies and CeresDoorCadenceDefinitions.
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamFactory":
                Areas.Ceres.CeresSteamFactory.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidHeadFrame":
                Bosses.Kraid.KraidHeadFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFeeding":
                Bosses.MotherBrain.BabyMetroidFeeding.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidWallObjects":
                Bosses.MotherBrain.BabyMetroidWallObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadDependencies":
                Bosses.MotherBrain.MotherBrainHeadDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowAndDeath":
                Bosses.MotherBrain.MotherBrainRainbowAndDeath.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretPose":
                Bosses.MotherBrain.MotherBrainTurretPose.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonColours":
                Bosses.Phantoon.PhantoonColours.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerDefinitions":
                Bosses.Phantoon.PhantoonTimerDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnEmitterState":
                Bosses.SporeSpawn.SporeSpawnEmitterState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.BombTorizoAttacks":
                Bosses.Torizo.BombTorizoAttacks.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoMovement":
                Bosses.Torizo.TorizoMovement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EyeDoor.EyeDoorProjectileAnimations":
                Enemies.EyeDoor.EyeDoorProjectileAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior":
                Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.NoobTube.NoobTubeProjectileAnimations":
                Enemies.NoobTube.NoobTubeProjectileAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Rios.RioAnimations":
                Enemies.Rios.RioAnimations.__StateRegister(__registry);
                return true;
            // EnemyMath, EnemyPartnerHits and EnemyPlacing sit directly in
            // SuperMetroid.Core.Enemies, so their labels end right after Enemies. The
            // Enemies.EnemyMath call path resolves relative to SuperMetroid.Core.
            case "SuperMetroid.Core.Enemies.EnemyMath":
                Enemies.EnemyMath.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyPartnerHits":
                Enemies.EnemyPartnerHits.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyPlacing":
                Enemies.EnemyPlacing.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.Artwork.AtmosphereArtwork":
                Fx.Artwork.AtmosphereArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.StoredExploredMapLoads":
                Progression.StoredExploredMapLoads.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.NorfairDoorDefinitions":
                Rooms.Doors.NorfairDoorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.SamusDeathExplosionFrameKeys":
                Samus.Artwork.SamusDeathExplosionFrameKeys.__StateRegister(__registry);
                return true;
            // SamusDeathSequencePhase goes through __StateRegister, not Enum<T>, so the code
            // treats it as a type that carries its own static registrar. Which of the two forms a
            // case uses follows what the type provides, not what its name suggests.
            case "SuperMetroid.Core.Samus.Death.SamusDeathSequencePhase":
                Samus.Death.SamusDeathSequencePhase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.SamusEnergyRestoration":
                Samus.SamusEnergyRestoration.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.DoorTransitionRunnerDependencies":
                World.DoorTransitionRunnerDependencies.__StateRegister(__registry);
                return true;
            // This is the enum group of the second set. Unlike the unqualified enums in
            // DeclaredIn18, each type argument here spells a path relative to SuperMetroid.Core,
            // such as Areas.Tourian. The same namespace text also appears in the label and in the
            // StateGraphName.
            case "SuperMetroid.Core.Areas.Tourian.OldTourianWallPhase":
                __registry.Enum<Areas.Tourian.OldTourianWallPhase>(new StateGraphName("SuperMetroid.Core.Areas.Tourian.OldTourianWallPhase"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonSwoopTarget":
                __registry.Enum<Bosses.Phantoon.PhantoonSwoopTarget>(new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonSwoopTarget"), false);
                return true;
            case "SuperMetroid.Core.Enemies.NoobTube.NoobTubeShardFlicker":
                __registry.Enum<Enemies.NoobTube.NoobTubeShardFlicker>(new StateGraphName("SuperMetroid.Core.Enemies.NoobTube.NoobTubeShardFlicker"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampBalloonSegment":
                __registry.Enum<Enemies.Powamp.PowampBalloonSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBalloonSegment"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingRewardJumpCue":
                __registry.Enum<Frontend.Ending.EndingRewardJumpCue>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingRewardJumpCue"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectiblePictureSource":
                __registry.Enum<Rooms.RoomObjects.CollectiblePictureSource>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectiblePictureSource"), false);
                return true;
            // As in DeclaredIn18, an unmatched name ends here with nothing registered. The
            // registry is left exactly as it was received.
            default: return false;
        }
    }

    /// <summary>
    /// Covers the third and largest name set: 41 class cases and 11 enum cases. Worked case:
    /// "SuperMetroid.Core.Bosses.Ridley.RidleyFacing" matches an enum label, so the registry
    /// receives Enum&lt;Bosses.Ridley.RidleyFacing&gt; with that same name and false, and the
    /// method returns true. "SuperMetroid.Core.Bosses.Ridley.NorfairRidleyArenaDefinitions" finds
    /// no label here and returns false, because that name is in DeclaredIn18.
    /// </summary>
    private static bool DeclaredIn20(string name, IStateGraphRegistry __registry)
    {
        switch (name)
        {
            // This label and its call both include the Artwork sub-namespace under Crocomire. The
            // next case, CrocomireSpikeWallPiece, sits one level higher, so each label has to be
            // checked against the type's own namespace, not its neighbour's.
            case "SuperMetroid.Core.Bosses.Crocomire.Artwork.CrocomireSkeletonLookDefinitions":
                Bosses.Crocomire.Artwork.CrocomireSkeletonLookDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireSpikeWallPiece":
                Bosses.Crocomire.CrocomireSpikeWallPiece.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathDefinitions":
                Bosses.MotherBrain.MotherBrainDeathDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFallingTubeDefinition":
                Bosses.MotherBrain.MotherBrainFallingTubeDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightDefinitions":
                Bosses.MotherBrain.MotherBrainLateFightDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainReactions":
                Bosses.MotherBrain.MotherBrainReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorChangeDefinitions":
                Bosses.Phantoon.PhantoonDoorChangeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnProjectileAnimations":
                Bosses.SporeSpawn.SporeSpawnProjectileAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoInitializationDefinitions":
                Bosses.Torizo.TorizoInitializationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.ContinuedBlocks":
                Compatibility.ContinuedBlocks.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.KraidShotPassReach":
                Compatibility.KraidShotPassReach.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeDachoraEntity":
                Enemies.Animals.EscapeDachoraEntity.__StateRegister(__registry);
                return true;
            // A converter type is registered the same way as the definition and animation types
            // around it. The switch does not look at what a type is for, only at whether it
            // exposes a static __StateRegister that accepts the registry.
            case "SuperMetroid.Core.Enemies.BossBodies.BossBodyDepthJsonConverter":
                Enemies.BossBodies.BossBodyDepthJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueAnimations":
                Enemies.Chozo.ChozoStatueAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueObjectDrawDefinitions":
                Enemies.Chozo.ChozoStatueObjectDrawDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings":
                Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileBlockScan":
                Enemies.Projectiles.EnemyProjectileBlockScan.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileScatterDefinitions":
                Enemies.Projectiles.EnemyProjectileScatterDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Ripper.GrappleRipperSpawnSettings":
                Enemies.Ripper.GrappleRipperSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostBehavior":
                Enemies.WreckedShip.WreckedShipGhostBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionPhaseGroups":
                Frontend.CeresCinematics.CeresDestructionPhaseGroups.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.GameOver.GameOverMenuDefinitions":
                Frontend.GameOver.GameOverMenuDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroEggParticle":
                Frontend.Intro.IntroEggParticle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroMotherBrainExplosionSystem":
                Frontend.Intro.IntroMotherBrainExplosionSystem.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.Artwork.MapSaveMarkerPositions":
                Frontend.Map.Artwork.MapSaveMarkerPositions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Menus.MenuMissileAnimationDefinitions":
                Frontend.Menus.MenuMissileAnimationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseUpgradeControl":
                Frontend.Pause.PauseUpgradeControl.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleSpriteKeys":
                Frontend.Title.TitleSpriteKeys.__StateRegister(__registry);
                return true;
            // SuperMetroidGameHostServices sits directly in SuperMetroid.Core.Frontend, the same
            // namespace as DeathSequenceStep. Here, though, the call keeps the Frontend prefix,
            // and either spelling reaches the same type.
            case "SuperMetroid.Core.Frontend.SuperMetroidGameHostServices":
                Frontend.SuperMetroidGameHostServices.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Artwork.WrittenPictureResolver":
                Rooms.Artwork.WrittenPictureResolver.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.RoomWarnings":
                Rooms.Backgrounds.RoomWarnings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.SkyPictures":
                Rooms.Backgrounds.SkyPictures.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleTimingDefinitions":
                Rooms.RoomObjects.CollectibleTimingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll":
                Rooms.Scrolling.BackgroundAxisScroll.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Scrolling.ScrollExtensionDefinitions":
                Rooms.Scrolling.ScrollExtensionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusParticles":
                Samus.Drawing.SamusParticles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationRestart":
                Samus.Poses.SamusAnimationRestart.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusFlareAim":
                Samus.Poses.SamusFlareAim.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusPowerBombExplosionState":
                Samus.Projectiles.SamusPowerBombExplosionState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameIdKeys":
                Samus.Projectiles.SamusProjectileFrameIdKeys.__StateRegister(__registry);
                return true;
            // The call path World.RoomStates must match the label's segments after
            // SuperMetroid.Core. A type moved to another folder namespace needs both edited
            // together, or this case stops compiling or the name stops matching.
            case "SuperMetroid.Core.World.RoomStates.RoomEnemyPopulationDefinitions":
                World.RoomStates.RoomEnemyPopulationDefinitions.__StateRegister(__registry);
                return true;
            // SoundEffectPriorityEffect and EscapeTimerGlyph are unqualified in their type
            // arguments. They rely on the using directives for SuperMetroid.Core.Audio and
            // SuperMetroid.Core.Escape.Artwork, while the other enums in this group spell a path
            // relative to SuperMetroid.Core.
            case "SuperMetroid.Core.Audio.SoundEffectPriorityEffect":
                __registry.Enum<SoundEffectPriorityEffect>(new StateGraphName("SuperMetroid.Core.Audio.SoundEffectPriorityEffect"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileSegment":
                __registry.Enum<Bosses.Crocomire.CrocomireProjectileSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileSegment"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.FakeKraidSegment":
                __registry.Enum<Bosses.Kraid.FakeKraidSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.FakeKraidSegment"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFacing":
                __registry.Enum<Bosses.Ridley.RidleyFacing>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyFacing"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Beetom.BeetomCueKind":
                __registry.Enum<Enemies.Beetom.BeetomCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Beetom.BeetomCueKind"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Cacatac.CacatacMounting":
                __registry.Enum<Enemies.Cacatac.CacatacMounting>(new StateGraphName("SuperMetroid.Core.Enemies.Cacatac.CacatacMounting"), false);
                return true;
            case "SuperMetroid.Core.Escape.Artwork.EscapeTimerGlyph":
                __registry.Enum<EscapeTimerGlyph>(new StateGraphName("SuperMetroid.Core.Escape.Artwork.EscapeTimerGlyph"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingReward":
                __registry.Enum<Frontend.Ending.EndingReward>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingReward"), false);
                return true;
            case "SuperMetroid.Core.Frontend.GameOver.GameOverBabySound":
                __registry.Enum<Frontend.GameOver.GameOverBabySound>(new StateGraphName("SuperMetroid.Core.Frontend.GameOver.GameOverBabySound"), false);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorDrawnPart":
                __registry.Enum<Rooms.Doors.EyeDoorDrawnPart>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorDrawnPart"), false);
                return true;
            // The last fallback in this set registers nothing and returns false. None of the three
            // methods calls another, so a caller that wants a name tried against every set must
            // call each method itself and stop at the first true.
            default: return false;
        }
    }
}
