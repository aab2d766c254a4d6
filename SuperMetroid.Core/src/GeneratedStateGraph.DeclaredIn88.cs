/*
 * Resolves one fully qualified type name to its registration call on a state graph registry,
 * covering the names listed in this part of GeneratedStateGraph. DeclaredIn88 tries each label by
 * exact string match. Most cases pass the registry to the named type's static __StateRegister,
 * while the final block instead asks the registry to record the type through Enum<T>, with a
 * StateGraphName made from the same name. A true result marks the name as handled by this part,
 * and false means no label here covered it. No fields are read or written here.
 */
using System;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Performs at most one call on the registry per invocation. A matched name produces exactly
    /// one registration call followed by true, and an unmatched name produces false with no call.
    /// The method carries no state between calls, so calling it twice with the same name repeats
    /// the registration call, and how that repeat is treated is up to the registry and the called
    /// member, not this code.
    /// </summary>
    static bool DeclaredIn88(string name, IStateGraphRegistry __registry)
    {
        // Matching is exact ordinal string equality with no trimming or case folding, so callers
        // must pass the full name including its namespace. For example,
        // "SuperMetroid.Core.Progression.LockedDoor" matches, but "LockedDoor" alone falls through
        // to false.
        switch (name)
        {
            // In this group the named type handles its own registration: its static
            // __StateRegister is called with the unchanged registry, and every detail of what gets
            // recorded lives in that member.
            case "SuperMetroid.Core.Areas.Ceres.CeresBabyCue":
                // Written with global:: and the full path so that no nearer name inside the
                // enclosing SuperMetroid.Core namespace can capture the reference.
                global::SuperMetroid.Core.Areas.Ceres.CeresBabyCue.__StateRegister(__registry);
                // Returning here, rather than breaking, ends the call as soon as the single
                // matching registration has run.
                return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianAccessFloors":
                global::SuperMetroid.Core.Areas.Tourian.TourianAccessFloors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianEntranceStatueEntity":
                global::SuperMetroid.Core.Areas.Tourian.TourianEntranceStatueEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonFightDefinitions":
                global::SuperMetroid.Core.Bosses.Botwoon.BotwoonFightDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaObjectDrawDefinitions":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaObjectDrawDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainShakeDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainShakeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeSpawnSettings":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonDisplaySnapshot":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonDisplaySnapshot.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFlight":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyFlight.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyLiquidMotion":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyLiquidMotion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoChozoOrbDefinitions":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoChozoOrbDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.CrocomireAwaitedStepBack":
                global::SuperMetroid.Core.Compatibility.CrocomireAwaitedStepBack.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.RgbColorFadeLevels":
                global::SuperMetroid.Core.Compatibility.RgbColorFadeLevels.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EtecoonQuakeDefinitions":
                global::SuperMetroid.Core.Enemies.Animals.EtecoonQuakeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadTorizoAnimations":
                global::SuperMetroid.Core.Enemies.Corpses.DeadTorizoAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Crawlers.CrawlerMotionDefinitions":
                global::SuperMetroid.Core.Enemies.Crawlers.CrawlerMotionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumpDefinitions":
                global::SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumpDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperFollowerEntity":
                global::SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperFollowerEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyAnimations":
                global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MaridiaSnails.OumCue":
                global::SuperMetroid.Core.Enemies.MaridiaSnails.OumCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Metroids.MochtroidAnimations":
                global::SuperMetroid.Core.Enemies.Metroids.MochtroidAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Polyp.PolypEntity":
                global::SuperMetroid.Core.Enemies.Polyp.PolypEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.QuadraticSpeedCurvePlace":
                global::SuperMetroid.Core.Enemies.QuadraticSpeedCurvePlace.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresFlightActorPlacements":
                global::SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresFlightActorPlacements.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroCinematicDefinitions":
                global::SuperMetroid.Core.Frontend.Intro.IntroCinematicDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroScenePageKeys":
                global::SuperMetroid.Core.Frontend.Intro.IntroScenePageKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Title.Artwork.TitleGradientFormat":
                global::SuperMetroid.Core.Frontend.Title.Artwork.TitleGradientFormat.__StateRegister(__registry);
                return true;
            // Order within the switch does not affect matching, so this case runs for its exact
            // name wherever it sits among its neighbours.
            case "SuperMetroid.Core.Frontend.CapturedFrontendFrame":
                global::SuperMetroid.Core.Frontend.CapturedFrontendFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.Artwork.RoomEffectTintShading":
                global::SuperMetroid.Core.Fx.Artwork.RoomEffectTintShading.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectHeatData":
                global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectHeatData.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.LockedDoor":
                global::SuperMetroid.Core.Progression.LockedDoor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.GameplaySceneView":
                global::SuperMetroid.Core.Rendering.GameplaySceneView.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.LineColourSteps":
                global::SuperMetroid.Core.Rendering.LineColourSteps.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleObjects":
                global::SuperMetroid.Core.Rooms.RoomObjects.CollectibleObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectiblePickupEvent":
                global::SuperMetroid.Core.Rooms.RoomObjects.CollectiblePickupEvent.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateImage":
                global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateImage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTriggerDefinition":
                global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTriggerDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.GrappleSheetDefinitions":
                global::SuperMetroid.Core.Samus.Artwork.GrappleSheetDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Colours.SamusColourDefinitions":
                global::SuperMetroid.Core.Samus.Colours.SamusColourDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationCue":
                global::SuperMetroid.Core.Samus.Poses.SamusAnimationCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.SamusDraygonHoldDefinitions":
                global::SuperMetroid.Core.Samus.SamusDraygonHoldDefinitions.__StateRegister(__registry);
                return true;
            // To add a type to this group, copy a case and set both the label and the global::
            // path to the same full name. If they disagree, the code still compiles, and the label
            // would register some other type.
            case "SuperMetroid.Core.Saves.SaveFieldCheck":
                global::SuperMetroid.Core.Saves.SaveFieldCheck.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.HorizontalDirectionTurns":
                global::SuperMetroid.Core.Spatial.HorizontalDirectionTurns.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomStates.RoomSetupPlacing":
                global::SuperMetroid.Core.World.RoomStates.RoomSetupPlacing.__StateRegister(__registry);
                return true;
            // This is the final entry of the group that delegates to __StateRegister; after it the
            // call pattern changes. A new type of this kind placed above this point keeps the two
            // groups separate.
            case "SuperMetroid.Core.World.RoomEnemyCompatibility":
                global::SuperMetroid.Core.World.RoomEnemyCompatibility.__StateRegister(__registry);
                return true;
            // The remaining cases do not call into the named type. They call Enum<T> on the
            // registry with that type as T, a StateGraphName holding the same full name as the
            // label, and false as the last argument.
            case "SuperMetroid.Core.Enemies.Cacatac.CacatacCueKind":
                // The StateGraphName literal is a second copy of the label, so a rename must
                // update the type path, the label and this literal together. For CacatacCueKind,
                // each of the three reads SuperMetroid.Core.Enemies.Cacatac.CacatacCueKind.
                __registry.Enum<global::SuperMetroid.Core.Enemies.Cacatac.CacatacCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Cacatac.CacatacCueKind"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Hibashi.HibashiSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Hibashi.HibashiSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterMember":
                __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterMember>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterMember"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteRiseStage":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteRiseStage>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteRiseStage"), false);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionCue":
                __registry.Enum<global::SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionCue>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionCue"), false);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomCollisionType":
                __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.RoomCollisionType>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomCollisionType"), false);
                return true;
            // This is the last accepted label. Names listed only in DeclaredIn87, such as
            // SuperMetroid.Core.Fx.LiquidTide, match nothing here and return false.
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectKind":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectKind"), false);
                return true;
        }
        // Reached only when no label equals name, including for null and the empty string. Nothing
        // was called on the registry on this path.
        return false;
    }
}
