/*
 * Maps a fully qualified type name to the state-graph registration for that type. Each of the two
 * private lookups switches on the exact name string. A class or struct name makes the type
 * register itself through its static __StateRegister method with the registry passed in. An enum
 * name makes the lookup register the enum directly through the registry's Enum method. Each lookup
 * returns true after it has registered a name and false for a name it does not list, so a caller
 * can tell whether this lookup handled the name.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses.Botwoon;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Bosses.Ridley;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Bosses.SporeSpawn.Artwork;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Animals;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.Boyon;
using SuperMetroid.Core.Enemies.Chozo;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Enemies.Dragon;
using SuperMetroid.Core.Enemies.FallingSparks;
using SuperMetroid.Core.Enemies.Fireflea;
using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.Enemies.Hibashi;
using SuperMetroid.Core.Enemies.Hoppers;
using SuperMetroid.Core.Enemies.Kago;
using SuperMetroid.Core.Enemies.KiHunters;
using SuperMetroid.Core.Enemies.MamaTurtles;
using SuperMetroid.Core.Enemies.Nuclear;
using SuperMetroid.Core.Enemies.Platforms;
using SuperMetroid.Core.Enemies.Powamp;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Enemies.SpacePirates;
using SuperMetroid.Core.Enemies.WorkRobots;
using SuperMetroid.Core.Enemies.WreckedShip;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Frontend.FileSelect.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Pause.Artwork;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Runtime.Attract;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Abilities.Artwork;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Registers the type whose full name is given against the supplied registry and reports
    /// whether the name was one it knows. A match makes one or two registry calls and then returns
    /// at once. Nothing else runs, so one call handles exactly one listed name. For example,
    /// "SuperMetroid.Core.Audio.MusicTrack" registers the MusicTrack enum with a false flag and
    /// returns true. The same string passed to DeclaredIn104 reaches its default branch and returns
    /// false there.
    /// </summary>
    private static bool DeclaredIn103(string name, IStateGraphRegistry __registry)
    {
        // A C# string switch compares ordinally and is case-sensitive, so only the exact
        // namespace-qualified spelling matches. "MusicTrack" on its own, a different letter case,
        // or stray whitespace all fall to the default branch. C# also rejects duplicate case
        // labels, so each name here maps to exactly one branch. The order of the cases has no
        // effect on which branch runs.
        switch (name)
        {
            // The cases from here down to the SamusPoseTransitionPhase entry hand registration to
            // the named type itself. Each calls that type's static __StateRegister with the same
            // registry instance. What gets registered is decided by that method and not here. To
            // add a type of this kind, add one case with its full name and its own __StateRegister
            // call, and end the case with return true.
            case "SuperMetroid.Core.Audio.AudioEvent":
                AudioEvent.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaDefinitions":
                CrocomireArenaDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireFightDependencies":
                CrocomireFightDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidRisenHead":
                KraidRisenHead.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEncounterAccess":
                MotherBrainEncounterAccess.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFollowedTubeDrop":
                MotherBrainFollowedTubeDrop.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyTailReach":
                RidleyTailReach.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingAnimation":
                SporeSpawnCeilingAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.GradualColourChange":
                GradualColourChange.__StateRegister(__registry);
                return true;
            // KraidMouthHitReach is the only case in this method that makes two registry calls.
            // The outer type registers itself first. Its nested enum DamagingHit is then
            // registered explicitly in the same branch, so one lookup by the outer name covers
            // both. DamagingHit has no case label of its own in either lookup, so looking it up by
            // its own name returns false from both.
            case "SuperMetroid.Core.Compatibility.KraidMouthHitReach":
                KraidMouthHitReach.__StateRegister(__registry);
                // The nested enum's name joins the outer type and the enum with a plus sign, as
                // .NET writes nested type names in Type.FullName. It does not use a dot, which is
                // how C# source refers to the type. The second StateGraphName argument is an empty
                // collection. Like the other enum registrations, this one passes false as the last
                // argument of Enum.
                __registry.Enum<KraidMouthHitReach.DamagingHit>(new StateGraphName("SuperMetroid.Core.Compatibility.KraidMouthHitReach+DamagingHit", []), false);
                return true;
            case "SuperMetroid.Core.Compatibility.SolidEnemyProbeReach":
                SolidEnemyProbeReach.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoSlopeAccessObject":
                ChozoSlopeAccessObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.SidehopperDrainStage":
                SidehopperDrainStage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipLiftoffDust":
                GunshipLiftoffDust.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Kago.KagoBugProjectileAnimations":
                KagoBugProjectileAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampBodySpawnSettings":
                PowampBodySpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.DustExplosionPlacement":
                DustExplosionPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateBehavior":
                WalkingSpacePirateBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyAnimationCueContext":
                EnemyAnimationCueContext.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingRestoredEffects":
                EndingRestoredEffects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryCollision":
                IntroBabyDiscoveryCollision.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.Artwork.MenuBackdrops":
                MenuBackdrops.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseReserveEnergyDefinitions":
                PauseReserveEnergyDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.AreaIds":
                AreaIds.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.ColourAddWindowLayer":
                ColourAddWindowLayer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorCapAxes":
                DoorCapAxes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorCapShown":
                DoorCapShown.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollDefinitions":
                DoorOpeningScrollDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomTerrainBlocks":
                RoomTerrainBlocks.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomGround":
                RoomGround.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.GrappleRopePictureKeys":
                GrappleRopePictureKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Colours.SamusHurtFlashDefinitions":
                SamusHurtFlashDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Death.SamusDeathSequenceStepResult":
                SamusDeathSequenceStepResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusArmCannonCover":
                SamusArmCannonCover.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrapplePendingConnection":
                GrapplePendingConnection.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.SamusGrappleSpikeDefinitions":
                SamusGrappleSpikeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationFrames":
                SamusAnimationFrames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationStep":
                SamusAnimationStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseMirror":
                SamusPoseMirror.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Saves.SaveInventoryJsonDocument":
                SaveInventoryJsonDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.SamusPoseTransitionPhase":
                SamusPoseTransitionPhase.__StateRegister(__registry);
                return true;
            // From here to the default branch, every case is an enum registered straight through
            // the registry instead of through a __StateRegister method on the type. Each case
            // builds a StateGraphName from the same literal as its case label, with an empty
            // second argument, so the registered name matches the looked-up name character for
            // character. Every enum in this method passes false as the last argument of Enum.
            case "SuperMetroid.Core.Audio.MusicTrack":
                __registry.Enum<MusicTrack>(new StateGraphName("SuperMetroid.Core.Audio.MusicTrack", []), false);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCueKind":
                __registry.Enum<BotwoonHeadCueKind>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCueKind", []), false);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireMouth":
                __registry.Enum<CrocomireMouth>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireMouth", []), false);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonPatternChoice":
                __registry.Enum<PhantoonPatternChoice>(new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonPatternChoice", []), false);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveLength":
                __registry.Enum<PhantoonWaveLength>(new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveLength", []), false);
                return true;
            case "SuperMetroid.Core.Earthquakes.EarthquakeSide":
                __registry.Enum<EarthquakeSide>(new StateGraphName("SuperMetroid.Core.Earthquakes.EarthquakeSide", []), false);
                return true;
            case "SuperMetroid.Core.Enemies.FallingSparks.FallingSparkSegment":
                __registry.Enum<FallingSparkSegment>(new StateGraphName("SuperMetroid.Core.Enemies.FallingSparks.FallingSparkSegment", []), false);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterCueKind":
                __registry.Enum<KiHunterCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterCueKind", []), false);
                return true;
            case "SuperMetroid.Core.Enemies.Platforms.PlatformSegment":
                __registry.Enum<PlatformSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Platforms.PlatformSegment", []), false);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampBalloonPose":
                __registry.Enum<PowampBalloonPose>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBalloonPose", []), false);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.RoomMapContent":
                __registry.Enum<RoomMapContent>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.RoomMapContent", []), false);
                return true;
            case "SuperMetroid.Core.Samus.Death.SamusWhiteoutSegment":
                __registry.Enum<SamusWhiteoutSegment>(new StateGraphName("SuperMetroid.Core.Samus.Death.SamusWhiteoutSegment", []), false);
                return true;
            // Any name without a listed case lands here. It returns false and makes no call on the
            // registry, so an unknown name leaves the registry unchanged. The boolean result is
            // the only way a caller can tell "registered" apart from "not listed here". Null also
            // comes here, because a string switch treats null as matching no constant label.
            default:
                return false;
        }
    }

    /// <summary>
    /// Works exactly like DeclaredIn103 but over a different set of names. It takes the same
    /// full-name string and registry and returns true after registering a listed type or false
    /// otherwise. For example, "SuperMetroid.Core.Spatial.PictureFlip" registers the PictureFlip
    /// enum with a true flag and returns true. "SuperMetroid.Core.Audio.MusicTrack" has no case
    /// here, so it returns false without touching the registry.
    /// </summary>
    private static bool DeclaredIn104(string name, IStateGraphRegistry __registry)
    {
        // The same exact, case-sensitive ordinal matching applies here, so a name is recognised
        // only in its full form, such as "SuperMetroid.Core.Fx.RoomEffectDefinition". Unlike
        // DeclaredIn103, every branch in this method makes exactly one registry call. No type here
        // also registers a nested enum in the same branch, so any nested type would need its own
        // case under its plus-sign name.
        switch (name)
        {
            // The cases down to the OverlayPixels entry delegate to each type's static
            // __StateRegister with the registry passed in. This file only routes the name to that
            // call, and the type's own method decides what state it declares. A new entry needs
            // the full name as the label, the matching __StateRegister call and return true, or it
            // falls through to the default and reports false.
            case "SuperMetroid.Core.Bosses.Kraid.KraidArmCollisionDefinitions":
                KraidArmCollisionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainBodyVisualDefinitions":
                MotherBrainBodyVisualDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainShades":
                MotherBrainShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainForcedSamusMovementResult":
                MotherBrainForcedSamusMovementResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.ZebetiteBehaviorDependencies":
                ZebetiteBehaviorDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyBehavior":
                CeresRidleyBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresTurningFloor":
                CeresTurningFloor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.Artwork.SporeSpawnShades":
                SporeSpawnShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCollision":
                SporeSpawnCollision.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoCueInputs":
                TorizoCueInputs.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.AutoJumpInput":
                AutoJumpInput.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.DoorTransitionFrameCounting":
                DoorTransitionFrameCounting.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.DachoraSpawnSettings":
                DachoraSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeAnimalsBehavior":
                EscapeAnimalsBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Boyon.BoyonAnimations":
                BoyonAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Dragon.DragonEnemyState":
                DragonEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Fireflea.FirefleaEntity":
                FirefleaEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Hibashi.HibashiPartListingDefinitions":
                HibashiPartListingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleDamageBox":
                MamaTurtleDamageBox.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.UnpoweredWorkRobotEntity":
                UnpoweredWorkRobotEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostAppearance":
                WreckedShipGhostAppearance.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.NormalShotOutcome":
                NormalShotOutcome.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingBackdrops":
                EndingBackdrops.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroMotherBrainCollisionDefinitions":
                IntroMotherBrainCollisionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.MapFrameDefinitions":
                MapFrameDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.MapScrollLimits":
                MapScrollLimits.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveArrowDefinitions":
                PauseReserveArrowDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseReserveControl":
                PauseReserveControl.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.SamusDeathDefinitions":
                SamusDeathDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.RoomEffectDefinition":
                RoomEffectDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.LoadStationDefinitions":
                LoadStationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorDirections":
                DoorDirections.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DraygonCannonVariant":
                DraygonCannonVariant.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.LinkedRestoreObjectFamily":
                LinkedRestoreObjectFamily.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomBlockShapes":
                RoomBlockShapes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.Attract.AttractDemoSession":
                AttractDemoSession.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.Artwork.XrayRevealVisualKey":
                XrayRevealVisualKey.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.SamusGrappleHudInput":
                SamusGrappleHudInput.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectile":
                SamusProjectile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.OverlayPixels":
                OverlayPixels.__StateRegister(__registry);
                return true;
            // The cases from here on register enums directly. Each builds a StateGraphName from a
            // literal identical to its case label and passes an empty second argument. The last
            // argument to Enum varies in this method: most cases pass false, but two of them pass
            // true. Keeping the label and the StateGraphName literal identical keeps the lookup
            // name and the registered name in agreement.
            case "SuperMetroid.Core.Assets.ActorLayering":
                __registry.Enum<ActorLayering>(new StateGraphName("SuperMetroid.Core.Assets.ActorLayering", []), false);
                return true;
            case "SuperMetroid.Core.Enemies.BossBodies.BossBodyOwner":
                __registry.Enum<BossBodyOwner>(new StateGraphName("SuperMetroid.Core.Enemies.BossBodies.BossBodyOwner", []), false);
                return true;
            case "SuperMetroid.Core.Enemies.Hoppers.HopperAction":
                __registry.Enum<HopperAction>(new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperAction", []), false);
                return true;
            case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleTurnState":
                __registry.Enum<NuclearWaffleTurnState>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleTurnState", []), false);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectilePropertyFlags":
                // This is one of the two enum registrations in these lookups whose last Enum
                // argument is true. The other is PictureFlip at the end of this method. Every
                // other Enum call in both methods passes false. Any new enum case should pass the
                // same value that this enum type would need from the registry.
                __registry.Enum<EnemyProjectilePropertyFlags>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectilePropertyFlags", []), true);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateShotWatch":
                __registry.Enum<WalkingSpacePirateShotWatch>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateShotWatch", []), false);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPage":
                __registry.Enum<FileSelectPage>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPage", []), false);
                return true;
            case "SuperMetroid.Core.Rendering.GameplayLayer":
                __registry.Enum<GameplayLayer>(new StateGraphName("SuperMetroid.Core.Rendering.GameplayLayer", []), false);
                return true;
            case "SuperMetroid.Core.Runtime.Attract.AttractDemoRoomSetup":
                __registry.Enum<AttractDemoRoomSetup>(new StateGraphName("SuperMetroid.Core.Runtime.Attract.AttractDemoRoomSetup", []), false);
                return true;
            case "SuperMetroid.Core.Samus.Poses.LargerPoseCollisionOutcome":
                __registry.Enum<LargerPoseCollisionOutcome>(new StateGraphName("SuperMetroid.Core.Samus.Poses.LargerPoseCollisionOutcome", []), false);
                return true;
            case "SuperMetroid.Core.Spatial.PictureFlip":
                // PictureFlip is the second enum registered with true as the last Enum argument,
                // alongside EnemyProjectilePropertyFlags above. Because the flag differs from the
                // other enum cases, copying a neighbouring case as a template can change how the
                // registry treats a new enum. The flag value needs checking against the enum being
                // added rather than taken from the case above.
                __registry.Enum<PictureFlip>(new StateGraphName("SuperMetroid.Core.Spatial.PictureFlip", []), true);
                return true;
            // Unlisted names, and null, end here with false and no registry call. This matches the
            // default branch of DeclaredIn103, so a caller can treat the two lookups alike.
            default:
                return false;
        }
    }
}
