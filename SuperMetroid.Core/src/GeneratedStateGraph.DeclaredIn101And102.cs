/*
 * Registers one named type at a time with an IStateGraphRegistry, looking the type up by its full
 * namespace-qualified name. The lookup is split into two methods in this part of the partial
 * GeneratedStateGraph class. Each method switches on the exact name string: a match runs one
 * registration branch and returns true, and any other name returns false without touching the
 * registry. A matched name is handled in one of two ways. Most types expose a static
 * __StateRegister hook that receives the registry and registers the type itself. Enum types are
 * instead registered directly through the registry's generic Enum method, under a StateGraphName
 * built from the same string.
 */
using System;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Looks up the first batch of names. It returns true after running the registration branch for
    /// a matching name, and false when the name matches none of the labels below. The comparison is
    /// an exact ordinal string match, so a name that differs only in letter case, or has leading or
    /// trailing spaces, falls through to false. A null name matches no case label and also returns
    /// false. Calling this twice with the same name runs the same branch twice; how a repeated
    /// registration is treated is up to the registry, not this method.
    /// </summary>
    private static bool DeclaredIn101(string name, IStateGraphRegistry __registry)
    {
        // The case labels are compile-time string constants, so the build rejects duplicate labels
        // within this switch, and each name leads to exactly one branch. The order of the cases
        // has no effect on which branch runs. The cases are grouped by namespace only for
        // readability.
        switch (name)
        {
            // Self-registering branch: the named type's static __StateRegister receives the
            // caller's registry instance, so whatever it records ends up in that same registry.
            // The global:: qualifier makes the compiler start name lookup at the root namespace.
            // This stops a nested namespace or type also called SuperMetroid from capturing the
            // reference.
            case "SuperMetroid.Core.Areas.Ceres.Artwork.CeresDoorShades":
                global::SuperMetroid.Core.Areas.Ceres.Artwork.CeresDoorShades.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Areas.Tourian.Artwork.TourianStatueShades":
                global::SuperMetroid.Core.Areas.Tourian.Artwork.TourianStatueShades.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Areas.Tourian.TourianAccessDraw":
                // Enum branch: there is no hook on the type here. The registry's Enum method takes
                // the enum as its type argument, plus a StateGraphName whose text is the same
                // string as the case label, so the registered name and the lookup key stay equal.
                // Array.Empty<Type>() passes an empty list of type arguments, which fits a
                // non-generic type, and reuses one cached empty array instead of allocating a new
                // one per call. Every enum branch in this file passes the same trailing false.
                __registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianAccessDraw>(new StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianAccessDraw", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Assets.SpriteDraw":
                global::SuperMetroid.Core.Assets.SpriteDraw.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Bosses.Crocomire.CrocomireTongueState":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireTongueState.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Bosses.Kraid.KraidLimbs":
                global::SuperMetroid.Core.Bosses.Kraid.KraidLimbs.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Bosses.MotherBrain.Artwork.BabyMetroidShades":
                global::SuperMetroid.Core.Bosses.MotherBrain.Artwork.BabyMetroidShades.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFightDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFightDefinitions.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeAnimations":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeAnimations.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Bosses.MotherBrain.ZebetiteHealthPictureDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.ZebetiteHealthPictureDefinitions.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyPhase":
                global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyPhase.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Compatibility.BossAndIntroOverreadServices":
                global::SuperMetroid.Core.Compatibility.BossAndIntroOverreadServices.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Compatibility.PipeBugEmergenceRise":
                global::SuperMetroid.Core.Compatibility.PipeBugEmergenceRise.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.Boulder.BoulderAction":
                // Worked example: DeclaredIn101 with
                // "SuperMetroid.Core.Enemies.Boulder.BoulderAction" calls Enum<BoulderAction> with
                // a StateGraphName of that same string, passes false, and returns true.
                // DeclaredIn102 given the same string reaches its default and returns false. This
                // line calls a method on __registry directly, so a null registry throws a
                // NullReferenceException here instead of returning false.
                __registry.Enum<global::SuperMetroid.Core.Enemies.Boulder.BoulderAction>(new StateGraphName("SuperMetroid.Core.Enemies.Boulder.BoulderAction", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Enemies.Boulder.BoulderImpact":
                // BoulderAction and BoulderImpact are separate enum types with separate labels.
                // Looking up one name registers only that type, so a caller that needs both must
                // look up both names.
                __registry.Enum<global::SuperMetroid.Core.Enemies.Boulder.BoulderImpact>(new StateGraphName("SuperMetroid.Core.Enemies.Boulder.BoulderImpact", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Enemies.Choot.ChootFallingPathDefinitions":
                global::SuperMetroid.Core.Enemies.Choot.ChootFallingPathDefinitions.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.Corpses.CorpsePhase":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Corpses.CorpsePhase>(new StateGraphName("SuperMetroid.Core.Enemies.Corpses.CorpsePhase", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Enemies.Crawlers.MultiviolaAnimations":
                global::SuperMetroid.Core.Enemies.Crawlers.MultiviolaAnimations.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.Crawlers.MultiviolaEntity":
                global::SuperMetroid.Core.Enemies.Crawlers.MultiviolaEntity.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.Gunship.GunshipLandingBrake":
                global::SuperMetroid.Core.Enemies.Gunship.GunshipLandingBrake.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.Metaree.MetareeMotionDefinitions":
                global::SuperMetroid.Core.Enemies.Metaree.MetareeMotionDefinitions.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.Metroids.MochtroidBehavior":
                global::SuperMetroid.Core.Enemies.Metroids.MochtroidBehavior.__StateRegister(__registry);
                return true;
        // NonSquareSlopes sits directly in the Enemies namespace rather than in a per-enemy
        // subnamespace. The label carries exactly that namespace, because the full string is the
        // only key the switch compares.
        case "SuperMetroid.Core.Enemies.NonSquareSlopes":
                __registry.Enum<global::SuperMetroid.Core.Enemies.NonSquareSlopes>(new StateGraphName("SuperMetroid.Core.Enemies.NonSquareSlopes", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Enemies.Owtch.OwtchBehavior":
                global::SuperMetroid.Core.Enemies.Owtch.OwtchBehavior.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.Shutters.ShutterAnimations":
                global::SuperMetroid.Core.Enemies.Shutters.ShutterAnimations.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.Shutters.ShutterTriggerMode":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Shutters.ShutterTriggerMode>(new StateGraphName("SuperMetroid.Core.Enemies.Shutters.ShutterTriggerMode", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Enemies.Sparks.SparkCue":
                global::SuperMetroid.Core.Enemies.Sparks.SparkCue.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFadeShade":
                global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFadeShade.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawEntity":
                global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawEntity.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.Yard.YardTurnDefinition":
                global::SuperMetroid.Core.Enemies.Yard.YardTurnDefinition.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.Zoa.ZoaAction":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Zoa.ZoaAction>(new StateGraphName("SuperMetroid.Core.Enemies.Zoa.ZoaAction", Array.Empty<Type>()), false);
                return true;
        // Names from the Frontend namespaces follow the same pattern as the gameplay types above.
        // Only the exact full name decides the branch, not the area the type belongs to.
        case "SuperMetroid.Core.Frontend.CeresCinematics.CeresRearViewActor":
                global::SuperMetroid.Core.Frontend.CeresCinematics.CeresRearViewActor.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Frontend.Ending.EndingPostShot":
                global::SuperMetroid.Core.Frontend.Ending.EndingPostShot.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Frontend.Ending.EndingWavySamusDefinitions":
                global::SuperMetroid.Core.Frontend.Ending.EndingWavySamusDefinitions.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Frontend.Intro.CinematicTextGlowSystem":
                global::SuperMetroid.Core.Frontend.Intro.CinematicTextGlowSystem.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Frontend.Intro.IntroBabyAnimation":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroBabyAnimation>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroBabyAnimation", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Frontend.Intro.IntroNarrationTypingAnimations":
                global::SuperMetroid.Core.Frontend.Intro.IntroNarrationTypingAnimations.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Frontend.Intro.IntroTextGlowStep":
                global::SuperMetroid.Core.Frontend.Intro.IntroTextGlowStep.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Frontend.Options.GameOptionsPrimaryRowKeys":
                global::SuperMetroid.Core.Frontend.Options.GameOptionsPrimaryRowKeys.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveTankParts":
                global::SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveTankParts.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Frontend.Pause.PauseEquipmentControls":
                global::SuperMetroid.Core.Frontend.Pause.PauseEquipmentControls.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectSamusColourDefinitions":
                global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectSamusColourDefinitions.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Gameplay.GameplayOptions":
                global::SuperMetroid.Core.Gameplay.GameplayOptions.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Hud.Artwork.HudIconPlacement":
                global::SuperMetroid.Core.Hud.Artwork.HudIconPlacement.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Rooms.Artwork.RoomAppearanceView":
                global::SuperMetroid.Core.Rooms.Artwork.RoomAppearanceView.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Rooms.Doors.DoorCapLook":
                __registry.Enum<global::SuperMetroid.Core.Rooms.Doors.DoorCapLook>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapLook", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Rooms.LevelData.RoomTilesets":
                global::SuperMetroid.Core.Rooms.LevelData.RoomTilesets.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Rooms.RoomObjects.EscapeRoomHeldPlaceSetup":
                global::SuperMetroid.Core.Rooms.RoomObjects.EscapeRoomHeldPlaceSetup.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlaceList":
                global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlaceList.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSite":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSite>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSite", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Samus.Poses.SamusAnimationSegmentNameKeys":
                global::SuperMetroid.Core.Samus.Poses.SamusAnimationSegmentNameKeys.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Spatial.SpeedShare":
                global::SuperMetroid.Core.Spatial.SpeedShare.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.World.RoomStates.CrateriaRoomEnemyPopulationDefinitions":
                global::SuperMetroid.Core.World.RoomStates.CrateriaRoomEnemyPopulationDefinitions.__StateRegister(__registry);
                return true;
            // Every unlisted name ends here with no registry call, so false means this method
            // registered nothing. A name handled by DeclaredIn102, such as
            // "SuperMetroid.Core.Hud.HudState", also returns false here.
            default:
                return false;
        }
    }

    /// <summary>
    /// Handles the second batch of names under the same contract as DeclaredIn101: an exact-match
    /// lookup, one branch per known name, true on a match and false otherwise. None of its case
    /// labels repeats a label from DeclaredIn101. So for any given name, at most one of the two
    /// methods returns true, and calling both with one name never runs two branches.
    /// </summary>
    private static bool DeclaredIn102(string name, IStateGraphRegistry __registry)
    {
        // When a name is added to either switch, its label must be the full namespace-qualified
        // name. In every enum branch in this file, the StateGraphName string is identical to the
        // case label; keeping them identical keeps the lookup key and the registered name in step.
        switch (name)
        {
            case "SuperMetroid.Core.Areas.Ceres.Artwork.CeresBabyFrameDefinitions":
                global::SuperMetroid.Core.Areas.Ceres.Artwork.CeresBabyFrameDefinitions.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Assets.PictureShading":
                global::SuperMetroid.Core.Assets.PictureShading.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyCollisionDefinitions":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyCollisionDefinitions.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Bosses.Kraid.KraidRoomMutationDefinitions":
                global::SuperMetroid.Core.Bosses.Kraid.KraidRoomMutationDefinitions.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFinishOffDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFinishOffDefinitions.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3NeckPhase":
                // Worked example:
                // "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3NeckPhase" reaches this
                // branch. It registers the enum under a StateGraphName with that text and no type
                // arguments, then returns true. The same string passed to DeclaredIn101 returns
                // false.
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3NeckPhase>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3NeckPhase", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueProjectileRequest":
                // BombTorizoStatueProjectileRequest and TorizoRandomizedProjectileDefinitions
                // share a namespace but have separate labels. Each lookup runs only its own type's
                // __StateRegister.
                global::SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueProjectileRequest.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Bosses.Torizo.TorizoRandomizedProjectileDefinitions":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoRandomizedProjectileDefinitions.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Compatibility.DisplayFrameWaitContinuation":
                global::SuperMetroid.Core.Compatibility.DisplayFrameWaitContinuation.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Compatibility.ElevatorStandAtDoor":
                global::SuperMetroid.Core.Compatibility.ElevatorStandAtDoor.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Compatibility.RoomMainCarryover":
                global::SuperMetroid.Core.Compatibility.RoomMainCarryover.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.Artwork.PopulationArtwork":
                global::SuperMetroid.Core.Enemies.Artwork.PopulationArtwork.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.LavaJumpers.SqueeptBehavior":
                global::SuperMetroid.Core.Enemies.LavaJumpers.SqueeptBehavior.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation":
                global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.Powamp.PowampHold":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampHold>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampHold", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCueRunners":
                global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCueRunners.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.Puyo.PuyoAirborneMovement":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Puyo.PuyoAirborneMovement>(new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoAirborneMovement", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Enemies.Rios.RioBehavior":
                global::SuperMetroid.Core.Enemies.Rios.RioBehavior.__StateRegister(__registry);
                return true;
        // EnemyPickups, EnemyProcessingWindow and ProjectilePassThrough live directly in the
        // Enemies namespace. A label written with an extra subnamespace would never match, and
        // that name would return false.
        case "SuperMetroid.Core.Enemies.EnemyPickups":
                global::SuperMetroid.Core.Enemies.EnemyPickups.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.EnemyProcessingWindow":
                global::SuperMetroid.Core.Enemies.EnemyProcessingWindow.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Enemies.ProjectilePassThrough":
                global::SuperMetroid.Core.Enemies.ProjectilePassThrough.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMapEntryPhase":
                // The enum branches in this method use the same form as those in DeclaredIn101:
                // the type argument, an identical name string, an empty type-argument array and
                // false.
                __registry.Enum<global::SuperMetroid.Core.Frontend.FileSelect.FileSelectMapEntryPhase>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.FileSelectMapEntryPhase", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Frontend.Pause.PauseMenuEntry":
                global::SuperMetroid.Core.Frontend.Pause.PauseMenuEntry.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Frontend.Title.TitleCardDefinition":
                global::SuperMetroid.Core.Frontend.Title.TitleCardDefinition.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectStart":
                __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectStart>(new StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectStart", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Fx.ShownSkyBand":
                global::SuperMetroid.Core.Fx.ShownSkyBand.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Hud.HudState":
                global::SuperMetroid.Core.Hud.HudState.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Progression.SamusProjectileType":
                global::SuperMetroid.Core.Progression.SamusProjectileType.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Rendering.ScrollBands":
                global::SuperMetroid.Core.Rendering.ScrollBands.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Rooms.Artwork.CollectibleLook":
                __registry.Enum<global::SuperMetroid.Core.Rooms.Artwork.CollectibleLook>(new StateGraphName("SuperMetroid.Core.Rooms.Artwork.CollectibleLook", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupSound":
                global::SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupSound.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeObjects":
                global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeObjects.__StateRegister(__registry);
                return true;
        // ActiveRoomGeometry is declared directly under Rooms, unlike the RoomObjects types just
        // above it. The label follows the type's actual namespace.
        case "SuperMetroid.Core.Rooms.ActiveRoomGeometry":
                global::SuperMetroid.Core.Rooms.ActiveRoomGeometry.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Samus.Abilities.XrayRevealVisualDefinition":
                global::SuperMetroid.Core.Samus.Abilities.XrayRevealVisualDefinition.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Samus.Artwork.HitBurstSpriteDefinitions":
                global::SuperMetroid.Core.Samus.Artwork.HitBurstSpriteDefinitions.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Samus.Grapple.GrappleFlareStage":
                __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleFlareStage>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleFlareStage", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Samus.Movement.SamusKnockbackResponse":
                // Like the other enum branches, this one does not call a hook on the enum type.
                // The registry alone records it, using the name and the flag passed here.
                __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusKnockbackResponse>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusKnockbackResponse", Array.Empty<Type>()), false);
                return true;
        case "SuperMetroid.Core.Samus.Poses.SamusMovementTypeDefinitions":
                global::SuperMetroid.Core.Samus.Poses.SamusMovementTypeDefinitions.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.Spatial.MapPixels":
                global::SuperMetroid.Core.Spatial.MapPixels.__StateRegister(__registry);
                return true;
        case "SuperMetroid.Core.World.RoomEnemySpecies":
                global::SuperMetroid.Core.World.RoomEnemySpecies.__StateRegister(__registry);
                return true;
            // A name that reaches this default was not registered by this method. With the
            // DeclaredIn101 default, this covers every name absent from both switches, null
            // included.
            default:
                return false;
        }
    }
}
