/*
 * Maps a namespace-qualified type name to the single registration call for that type, across two
 * lookup methods of the partial GeneratedStateGraph class. Each method switches on the exact name
 * string. A type that has its own static __StateRegister gets that method called with the registry
 * passed in. An enum gets the registry's generic Enum method, with the enum as type argument and a
 * StateGraphName built from the same string. A match returns true after the call, while any other
 * name returns false and leaves the registry untouched. The two methods share no state, so they
 * can be called in any order, and repeating a known name makes the same call again.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Handles 52 names: 39 registered through the type's own __StateRegister and 13 enums
    /// registered through the registry directly. Trace: "SuperMetroid.Core.Enemies.Yard.YardMotion"
    /// matches its label, calls YardMotion.__StateRegister(__registry) and returns true.
    /// "SuperMetroid.Core.World.XrayReveal" matches nothing here and returns false, because only
    /// DeclaredIn70 lists it.
    /// </summary>
    private static bool DeclaredIn69(string name, IStateGraphRegistry __registry)
    {
        // A string switch compares with ordinal, case-sensitive equality, so the name must be
        // spelled exactly as the label. "supermetroid.core.enemies.yard.yardmotion", or a name
        // with a trailing space, falls to default. A null name also matches no constant label and
        // reaches default. C# rejects duplicate case labels, so within one switch each name leads
        // to exactly one call.
        switch (name)
        {
            // Type-registration cases only forward __registry; what is registered is decided
            // inside each type's __StateRegister, and the name string that selected the case is
            // not passed on.
            case "SuperMetroid.Core.Audio.LowHealthModeEffectJsonConverter":
                SuperMetroid.Core.Audio.LowHealthModeEffectJsonConverter.__StateRegister(__registry);
                // Returning right after the call means a matched name triggers one registration
                // and no further cases are tried. If __StateRegister throws, the exception leaves
                // this method and true is never returned.
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBridgeFragmentDefinitions":
                SuperMetroid.Core.Bosses.Crocomire.CrocomireBridgeFragmentDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonTurretTurn":
                SuperMetroid.Core.Bosses.Draygon.DraygonTurretTurn.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonPath":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonPath.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.NorfairRidleyCombat":
                SuperMetroid.Core.Bosses.Ridley.NorfairRidleyCombat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeAnimation":
                SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoLaunch":
                SuperMetroid.Core.Bosses.Torizo.TorizoLaunch.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.BossRoomMutationObjects":
                SuperMetroid.Core.Bosses.BossRoomMutationObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Alcoon.AlcoonBehavior":
                SuperMetroid.Core.Enemies.Alcoon.AlcoonBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.DachoraEntity":
                SuperMetroid.Core.Enemies.Animals.DachoraEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeEtecoonEnemyState":
                SuperMetroid.Core.Enemies.Animals.EscapeEtecoonEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.BossBodies.BossBodySheets":
                SuperMetroid.Core.Enemies.BossBodies.BossBodySheets.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Boyon.BoyonBehavior":
                SuperMetroid.Core.Enemies.Boyon.BoyonBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadTorizoBehavior":
                SuperMetroid.Core.Enemies.Corpses.DeadTorizoBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlowAnimations":
                SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlowAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaAnimation":
                SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Ripper.RipperBehavior":
                SuperMetroid.Core.Enemies.Ripper.RipperBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateSpawnSettings":
                SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotAnimations":
                SuperMetroid.Core.Enemies.WorkRobots.WorkRobotAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaserAnimation":
                SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaserAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawAnimations":
                SuperMetroid.Core.Enemies.YappingMaws.YappingMawAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardMotion":
                SuperMetroid.Core.Enemies.Yard.YardMotion.__StateRegister(__registry);
                return true;
            // Shorter namespaces such as Enemies.EnemyPassEvents sit after the deeper Enemies.*
            // cases, but case order has no effect on which branch runs, since the switch picks the
            // one label equal to the name; a new case can go anywhere in the switch.
            case "SuperMetroid.Core.Enemies.EnemyPassEvents":
                SuperMetroid.Core.Enemies.EnemyPassEvents.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyPickupDefinitions":
                SuperMetroid.Core.Enemies.EnemyPickupDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.Artwork.IntroShades":
                SuperMetroid.Core.Frontend.Intro.Artwork.IntroShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelDefinitions":
                SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.Artwork.RoomEffectArtwork":
                SuperMetroid.Core.Fx.Artwork.RoomEffectArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ShownEnemyGlow":
                SuperMetroid.Core.Fx.ColourEffects.ShownEnemyGlow.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.ShownRoomBackground":
                SuperMetroid.Core.Gameplay.ShownRoomBackground.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.HudMinimapHiddenImage":
                SuperMetroid.Core.Hud.HudMinimapHiddenImage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.BackgroundLineScrolls":
                SuperMetroid.Core.Rendering.BackgroundLineScrolls.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectBehaviour":
                SuperMetroid.Core.Rooms.RoomObjects.RoomObjectBehaviour.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrappleConnections":
                SuperMetroid.Core.Samus.Grapple.GrappleConnections.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationItemTransition":
                SuperMetroid.Core.Samus.Poses.SamusAnimationItemTransition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SpacetimeBeamGraphicsDefinitions":
                SuperMetroid.Core.Samus.Projectiles.SpacetimeBeamGraphicsDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Saves.GameSaveSlotJsonDocument":
                SuperMetroid.Core.Saves.GameSaveSlotJsonDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomObjectFx":
                SuperMetroid.Core.World.RoomObjectFx.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomObjectsReachedByEnemies":
                SuperMetroid.Core.World.RoomObjectsReachedByEnemies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.TourianStatueSequenceRoom":
                SuperMetroid.Core.World.TourianStatueSequenceRoom.__StateRegister(__registry);
                return true;
            // Enum cases cannot use the __StateRegister form, because a C# enum cannot declare
            // methods. The registry's generic Enum method is called instead, with the enum
            // supplied as the type argument.
            case "SuperMetroid.Core.Areas.Ceres.CeresShaftSweep":
                // The StateGraphName is built from the same literal as the case label, so the name
                // handed to the registry equals the name that was looked up. Renaming or moving
                // the enum means changing the label, the type argument and this literal together,
                // or the lookup and the registered name drift apart. Every enum case in this file
                // passes false as the last argument.
                __registry.Enum<SuperMetroid.Core.Areas.Ceres.CeresShaftSweep>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresShaftSweep"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonBodyColours":
                __registry.Enum<SuperMetroid.Core.Bosses.Draygon.DraygonBodyColours>(new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonBodyColours"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.FakeKraidSpit":
                __registry.Enum<SuperMetroid.Core.Bosses.Kraid.FakeKraidSpit>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.FakeKraidSpit"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Choot.ChootAction":
                __registry.Enum<SuperMetroid.Core.Enemies.Choot.ChootAction>(new StateGraphName("SuperMetroid.Core.Enemies.Choot.ChootAction"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Flies.FlyAction":
                __registry.Enum<SuperMetroid.Core.Enemies.Flies.FlyAction>(new StateGraphName("SuperMetroid.Core.Enemies.Flies.FlyAction"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Metroids.MetroidCueKind":
                __registry.Enum<SuperMetroid.Core.Enemies.Metroids.MetroidCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Metroids.MetroidCueKind"), false);
                return true;
            case "SuperMetroid.Core.Enemies.RoomEnemyProjectileKind":
                __registry.Enum<SuperMetroid.Core.Enemies.RoomEnemyProjectileKind>(new StateGraphName("SuperMetroid.Core.Enemies.RoomEnemyProjectileKind"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Skree.SkreeAction":
                __registry.Enum<SuperMetroid.Core.Enemies.Skree.SkreeAction>(new StateGraphName("SuperMetroid.Core.Enemies.Skree.SkreeAction"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingFlash":
                __registry.Enum<SuperMetroid.Core.Frontend.Ending.Artwork.EndingFlash>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingFlash"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryDemoPhase":
                __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryDemoPhase>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryDemoPhase"), false);
                return true;
            case "SuperMetroid.Core.Gameplay.SamusDrawOwner":
                __registry.Enum<SuperMetroid.Core.Gameplay.SamusDrawOwner>(new StateGraphName("SuperMetroid.Core.Gameplay.SamusDrawOwner"), false);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.BlueDoorCapPhase":
                __registry.Enum<SuperMetroid.Core.Rooms.Doors.BlueDoorCapPhase>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.BlueDoorCapPhase"), false);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.SamusChargeKind":
                __registry.Enum<SuperMetroid.Core.Samus.Artwork.SamusChargeKind>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusChargeKind"), false);
                return true;
            // Reached for every name not listed above, for null, and for the names that only
            // DeclaredIn70 lists; no registry call is made on this path.
            default:
                // False is the only signal that the name was not handled here; an unknown name
                // raises no exception.
                return false;
        }
    }

    /// <summary>
    /// Same contract as DeclaredIn69 over a different set of 40 names: 26 type-registration cases
    /// and 14 enums. None of these names also appears in DeclaredIn69, so any given name returns
    /// true from at most one of the two methods. Trace: "SuperMetroid.Core.Assets.BlendOperation"
    /// reaches the enum branch, calls __registry.Enum&lt;BlendOperation&gt; with a StateGraphName
    /// of that string, and returns true.
    /// </summary>
    private static bool DeclaredIn70(string name, IStateGraphRegistry __registry)
    {
        // Matching is exact and case-sensitive here as well. A new name belongs in only one of the
        // two switches, because listing it in both would make each method issue its own
        // registration call for it.
        switch (name)
        {
            // Nothing returned by __StateRegister is inspected; true follows any call that does
            // not throw, whatever the type registered.
            case "SuperMetroid.Core.Bosses.Draygon.DraygonIntro":
                SuperMetroid.Core.Bosses.Draygon.DraygonIntro.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidHealthThresholds":
                SuperMetroid.Core.Bosses.Kraid.KraidHealthThresholds.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttackDefinitions":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttackDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainCorpseRottingState":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainCorpseRottingState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFallingTubes":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFallingTubes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainThirdPhaseFight":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainThirdPhaseFight.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonReactions":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoDropArena":
                SuperMetroid.Core.Bosses.Torizo.TorizoDropArena.__StateRegister(__registry);
                return true;
            // The Compatibility.* types are registered exactly like the others, through their own
            // __StateRegister with the same registry instance.
            case "SuperMetroid.Core.Compatibility.ComboRingCollapse":
                SuperMetroid.Core.Compatibility.ComboRingCollapse.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.SoundQueueAdmission":
                SuperMetroid.Core.Compatibility.SoundQueueAdmission.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterReactions":
                SuperMetroid.Core.Enemies.KiHunters.KiHunterReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamDefinitions":
                SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugEntity":
                SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectItemKeys":
                SuperMetroid.Core.Frontend.FileSelect.FileSelectItemKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.GameOver.GameOverBabyLook":
                SuperMetroid.Core.Frontend.GameOver.GameOverBabyLook.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.NoRoomEffectOverlay":
                SuperMetroid.Core.Fx.NoRoomEffectOverlay.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ScrollingSkyBandDefinitions":
                SuperMetroid.Core.Fx.ScrollingSkyBandDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.GameplayLatchedTints":
                SuperMetroid.Core.Gameplay.GameplayLatchedTints.__StateRegister(__registry);
                return true;
            // The registry argument is not checked for null here before being forwarded, so any
            // handling of a null registry happens inside the called __StateRegister.
            case "SuperMetroid.Core.Progression.ItemLocation":
                SuperMetroid.Core.Progression.ItemLocation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.CrystalFlashMovementResult":
                SuperMetroid.Core.Samus.Abilities.CrystalFlashMovementResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ChainsawBeamGraphicsDefinitions":
                SuperMetroid.Core.Samus.Projectiles.ChainsawBeamGraphicsDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrails":
                SuperMetroid.Core.Samus.Projectiles.ProjectileTrails.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.SamusCadenceDefinitions":
                SuperMetroid.Core.Samus.SamusCadenceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomStates.CeresRoomEnemyPopulationDefinitions":
                SuperMetroid.Core.World.RoomStates.CeresRoomEnemyPopulationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.DoorTransitionRunner":
                SuperMetroid.Core.World.DoorTransitionRunner.__StateRegister(__registry);
                return true;
            // This is the last type-registration case in this method. The cases after it use the
            // enum form, which needs no member on the type.
            case "SuperMetroid.Core.World.XrayReveal":
                SuperMetroid.Core.World.XrayReveal.__StateRegister(__registry);
                return true;
            // Enum cases for this method. As in DeclaredIn69, the generic argument carries the
            // type and the literal carries the name, so both must refer to the same enum.
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueEffectMotion":
                // A new StateGraphName is constructed on every call, so looking up the same enum
                // name twice builds a name value each time rather than reusing one.
                __registry.Enum<SuperMetroid.Core.Areas.Tourian.TourianStatueEffectMotion>(new StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianStatueEffectMotion"), false);
                return true;
            case "SuperMetroid.Core.Assets.BlendOperation":
                __registry.Enum<SuperMetroid.Core.Assets.BlendOperation>(new StateGraphName("SuperMetroid.Core.Assets.BlendOperation"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeSegment":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeSegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeSegment"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorChange":
                __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorChange>(new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorChange"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyClawHeight":
                __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyClawHeight>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyClawHeight"), false);
                return true;
            case "SuperMetroid.Core.Enemies.BossBodies.BossBodyDepth":
                __registry.Enum<SuperMetroid.Core.Enemies.BossBodies.BossBodyDepth>(new StateGraphName("SuperMetroid.Core.Enemies.BossBodies.BossBodyDepth"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Elevator.ElevatorActorStatus":
                __registry.Enum<SuperMetroid.Core.Enemies.Elevator.ElevatorActorStatus>(new StateGraphName("SuperMetroid.Core.Enemies.Elevator.ElevatorActorStatus"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingTypedText":
                __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingTypedText>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingTypedText"), false);
                return true;
            case "SuperMetroid.Core.Frontend.GameOver.GameOverBabyFrame":
                __registry.Enum<SuperMetroid.Core.Frontend.GameOver.GameOverBabyFrame>(new StateGraphName("SuperMetroid.Core.Frontend.GameOver.GameOverBabyFrame"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.MetroidEggBehavior":
                __registry.Enum<SuperMetroid.Core.Frontend.Intro.MetroidEggBehavior>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.MetroidEggBehavior"), false);
                return true;
            case "SuperMetroid.Core.Rendering.GradientBlend":
                __registry.Enum<SuperMetroid.Core.Rendering.GradientBlend>(new StateGraphName("SuperMetroid.Core.Rendering.GradientBlend"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileCueKind":
                __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileCueKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileCueKind"), false);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.DrainedGetUpCheck":
                __registry.Enum<SuperMetroid.Core.Samus.Abilities.DrainedGetUpCheck>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.DrainedGetUpCheck"), false);
                return true;
            // To add an enum case, copy this shape: an exact label, an Enum call whose type
            // argument and StateGraphName literal match the label, false as the last argument, and
            // return true.
            case "SuperMetroid.Core.Samus.Abilities.SpinGlowPlace":
                __registry.Enum<SuperMetroid.Core.Samus.Abilities.SpinGlowPlace>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SpinGlowPlace"), false);
                return true;
            // Reached for null, for any name not listed above, and for every name that only
            // DeclaredIn69 handles, such as "SuperMetroid.Core.Enemies.Yard.YardMotion".
            default:
                // Returns false without touching __registry, matching the default branch of
                // DeclaredIn69.
                return false;
        }
    }
}
