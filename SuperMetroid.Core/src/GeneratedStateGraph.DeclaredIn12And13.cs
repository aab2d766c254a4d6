/*
 * Maps a fully qualified type name to the registration step for that type, through two lookup
 * methods of the GeneratedStateGraph partial class that each cover their own set of names. For a
 * matched name, the method either hands the registry to that type's static __StateRegister method
 * or registers the type directly through the registry's Enum<T> method under a StateGraphName
 * spelled like the name, then reports true. An unmatched name leaves the registry untouched and
 * yields false, so a caller can tell whether this method handled the name. The methods keep no
 * state between calls; anything recorded lives in the registry.
 */
namespace SuperMetroid.Core;
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Returns true exactly when name equals one of the case labels below and the matching
    /// registration has run against __registry; otherwise it returns false without calling the
    /// registry. The method is private, so only code elsewhere in GeneratedStateGraph can reach it.
    /// It expects a non-null registry: the Enum branches call an instance method on it, which
    /// throws NullReferenceException on null, and the other branches pass it unchanged to
    /// __StateRegister.
    /// </summary>
    private static bool DeclaredIn12(string name, IStateGraphRegistry __registry)
    {
        // A string switch compares with ordinal, case-sensitive equality, so a name differing only
        // in letter case or with a trailing space matches nothing and falls through to return
        // false. A null name likewise matches no label and returns false rather than throwing. The
        // compiler rejects duplicate labels, so each name selects a single branch, and the order
        // of the cases has no effect on which branch runs.
        switch (name)
        {
            // Each label is the type's full name including its namespace, in the same dotted form
            // used in the call beneath it. For example,
            // "SuperMetroid.Core.Animation.AnimationPlace" leads to
            // AnimationPlace.__StateRegister(__registry) and then true. What actually gets
            // registered is decided inside that type's own method, not here.
            case "SuperMetroid.Core.Animation.AnimationPlace":
                // The global:: prefix starts name lookup at the global namespace. Because this
                // code sits inside namespace SuperMetroid.Core, a nested namespace or type called
                // SuperMetroid could otherwise capture the leading SuperMetroid and make the
                // qualified name resolve to something else or fail to compile.
                global::SuperMetroid.Core.Animation.AnimationPlace.__StateRegister(__registry);
                // Returning straight after the call ends the method, so one name runs exactly one
                // registration branch; C# allows no fall-through from one case body into the next.
                return true;
            case "SuperMetroid.Core.Areas.Ceres.CeresDoorQuakeDefinitions":
                global::SuperMetroid.Core.Areas.Ceres.CeresDoorQuakeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.Artwork.BotwoonVisualDefinitions":
                global::SuperMetroid.Core.Bosses.Botwoon.Artwork.BotwoonVisualDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireReactions":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidArmComponentDefinition":
                global::SuperMetroid.Core.Bosses.Kraid.KraidArmComponentDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeDrop":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeDrop.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFade":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyFade.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.GoldenTorizoCodeDefinitions":
                global::SuperMetroid.Core.Bosses.Torizo.GoldenTorizoCodeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoFacing":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoFacing.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.CorpseRotScheduleDefinitions":
                global::SuperMetroid.Core.Enemies.Corpses.CorpseRotScheduleDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadSidehopperLaunchDefinitions":
                global::SuperMetroid.Core.Enemies.Corpses.DeadSidehopperLaunchDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadTourianCorpseDefinitions":
                global::SuperMetroid.Core.Enemies.Corpses.DeadTourianCorpseDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Fireflea.FirefleaAnimations":
                global::SuperMetroid.Core.Enemies.Fireflea.FirefleaAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Flies.FlyAnimations":
                global::SuperMetroid.Core.Enemies.Flies.FlyAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipPieceState":
                global::SuperMetroid.Core.Enemies.Gunship.GunshipPieceState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipState":
                global::SuperMetroid.Core.Enemies.Gunship.GunshipState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Kzan.KzanAnimations":
                global::SuperMetroid.Core.Enemies.Kzan.KzanAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampAnimations":
                global::SuperMetroid.Core.Enemies.Powamp.PowampAnimations.__StateRegister(__registry);
                return true;
            // Labels from the same namespace need not be adjacent or sorted, as this Enemies entry
            // after the Powamp one shows; since every label is a distinct constant, moving a case
            // changes nothing about lookup.
            case "SuperMetroid.Core.Enemies.EnemyDropSelectionDefinitions":
                global::SuperMetroid.Core.Enemies.EnemyDropSelectionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemySpeciesRegistrar":
                global::SuperMetroid.Core.Enemies.EnemySpeciesRegistrar.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.NeverPopulatedEnemyPlace":
                global::SuperMetroid.Core.Enemies.NeverPopulatedEnemyPlace.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingCreditsRollScene":
                global::SuperMetroid.Core.Frontend.Ending.EndingCreditsRollScene.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectShades":
                global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.EnemyGlowStart":
                global::SuperMetroid.Core.Fx.ColourEffects.EnemyGlowStart.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Input.DemoInputRecordings":
                global::SuperMetroid.Core.Input.DemoInputRecordings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.WindowCone":
                global::SuperMetroid.Core.Rendering.WindowCone.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActors":
                global::SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.BlockMoveResult":
                global::SuperMetroid.Core.Rooms.LevelData.BlockMoveResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.TilesetDefinition":
                global::SuperMetroid.Core.Rooms.LevelData.TilesetDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.BombedRevealObjectDraws":
                global::SuperMetroid.Core.Rooms.RoomObjects.BombedRevealObjectDraws.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformSetup":
                global::SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformSetup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Scrolling.ScrollTriggerObject":
                global::SuperMetroid.Core.Rooms.Scrolling.ScrollTriggerObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayReveals":
                global::SuperMetroid.Core.Samus.Abilities.XrayReveals.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.SamusChargeShade":
                global::SuperMetroid.Core.Samus.Artwork.SamusChargeShade.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusShownFrames":
                global::SuperMetroid.Core.Samus.Drawing.SamusShownFrames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.SamusSpinSound":
                global::SuperMetroid.Core.Samus.SamusSpinSound.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.SavedGameAppearanceDefinitions":
                global::SuperMetroid.Core.World.SavedGameAppearanceDefinitions.__StateRegister(__registry);
                return true;
            // From here to the end of this switch, the branches register the type through the
            // registry's Enum<T> method instead of a static __StateRegister on the type. The type
            // argument and the StateGraphName string spell the same full name as the label, so the
            // name looked up is the name recorded in the registry. The meaning of the false
            // argument is defined by the registry, not by this code.
            case "SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainRainbowBeamSegment":
                // A new StateGraphName is built on every matching call and nothing is cached here,
                // so calling the method twice with this name asks the registry to register it
                // twice; how repeats are treated is up to the registry.
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainRainbowBeamSegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainRainbowBeamSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueSite":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueSite>(new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueSite"), false);
                return true;
            case "SuperMetroid.Core.Fx.SpecialAirInsideSand":
                __registry.Enum<global::SuperMetroid.Core.Fx.SpecialAirInsideSand>(new StateGraphName("SuperMetroid.Core.Fx.SpecialAirInsideSand"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SamusEaterBite":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterBite>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterBite"), false);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseFamily":
                __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusPoseFamily>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseFamily"), false);
                return true;
            case "SuperMetroid.Core.Samus.SamusFacingDirection":
                __registry.Enum<global::SuperMetroid.Core.Samus.SamusFacingDirection>(new StateGraphName("SuperMetroid.Core.Samus.SamusFacingDirection"), false);
                return true;
        }
        // Reached only when no label matched, which includes null and the empty string; the
        // registry has not been touched on this path.
        return false;
    }
    /// <summary>
    /// Same contract as DeclaredIn12 over a different set of names: true after running the matching
    /// registration, false with no registry call otherwise. Neither method consults the other, so a
    /// name listed only in DeclaredIn12 returns false here.
    /// </summary>
    private static bool DeclaredIn13(string name, IStateGraphRegistry __registry)
    {
        // Matching follows the same ordinal, case-sensitive rules as the switch in DeclaredIn12,
        // with null and unknown names ending at the final return false.
        switch (name)
        {
            // Labels are matched as whole strings, never by prefix, so a namespace such as
            // "SuperMetroid.Core.Areas.Ceres.Artwork" on its own matches nothing even though
            // several labels begin with it.
            case "SuperMetroid.Core.Areas.Ceres.Artwork.CeresFallingDebrisVisualDefinitions":
                global::SuperMetroid.Core.Areas.Ceres.Artwork.CeresFallingDebrisVisualDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueBlockCue":
                global::SuperMetroid.Core.Areas.Tourian.TourianStatueBlockCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBridgeApproachStage":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireBridgeApproachStage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonEnemyState":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonHealthBandDefinitions":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonHealthBandDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.ZebetiteBehavior":
                global::SuperMetroid.Core.Bosses.MotherBrain.ZebetiteBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFacedAnimation":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyFacedAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.FadeLevelColour":
                global::SuperMetroid.Core.Compatibility.FadeLevelColour.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EffectActors.RoomEffectActor":
                global::SuperMetroid.Core.Enemies.EffectActors.RoomEffectActor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FallingSparks.FallingSparkAnimations":
                global::SuperMetroid.Core.Enemies.FallingSparks.FallingSparkAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FallingSparks.FallingSparkLaunchDefinitions":
                global::SuperMetroid.Core.Enemies.FallingSparks.FallingSparkLaunchDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Hoppers.HopperCue":
                global::SuperMetroid.Core.Enemies.Hoppers.HopperCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Kzan.KzanTopEntity":
                global::SuperMetroid.Core.Enemies.Kzan.KzanTopEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Rios.RioEnemyState":
                global::SuperMetroid.Core.Enemies.Rios.RioEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Skree.SkreeReactions":
                global::SuperMetroid.Core.Enemies.Skree.SkreeReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawBites":
                global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBites.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyDropChances":
                global::SuperMetroid.Core.Enemies.EnemyDropChances.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyHitboxContact":
                global::SuperMetroid.Core.Enemies.EnemyHitboxContact.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyPlaceOccupancy":
                global::SuperMetroid.Core.Enemies.EnemyPlaceOccupancy.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.QuadraticSpeedCurveDefinitions":
                global::SuperMetroid.Core.Enemies.QuadraticSpeedCurveDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.RoomEnemyLoadRequest":
                global::SuperMetroid.Core.Enemies.RoomEnemyLoadRequest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresExplosionPlacement":
                global::SuperMetroid.Core.Frontend.CeresCinematics.CeresExplosionPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingTypewriterText":
                global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingTypewriterText.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingTextSprite":
                global::SuperMetroid.Core.Frontend.Ending.EndingTextSprite.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroEggSlimeLaunch":
                global::SuperMetroid.Core.Frontend.Intro.IntroEggSlimeLaunch.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroScenePages":
                global::SuperMetroid.Core.Frontend.Intro.IntroScenePages.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteSheet":
                global::SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteSheet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Options.GameOptionsRow":
                global::SuperMetroid.Core.Frontend.Options.GameOptionsRow.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseScreen":
                global::SuperMetroid.Core.Frontend.Pause.PauseScreen.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.RoomFloor":
                global::SuperMetroid.Core.Rooms.Backgrounds.RoomFloor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.ColoredDoorObjectDrawDefinitions":
                global::SuperMetroid.Core.Rooms.Doors.ColoredDoorObjectDrawDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTrigger":
                global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTrigger.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.KraidRoomObjectDrawDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.KraidRoomObjectDrawDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.OffRoomDoorHeldPlaceObject":
                global::SuperMetroid.Core.Rooms.RoomObjects.OffRoomDoorHeldPlaceObject.__StateRegister(__registry);
                return true;
            // This is the one branch in either method that registers two types for a single name.
            // The outer type's __StateRegister runs first and its nested Draw type is registered
            // afterwards, so whatever the outer call puts into the registry is already there when
            // the nested entry is added.
            case "SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDrawDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDrawDefinitions.__StateRegister(__registry);
                // The nested type's StateGraphName uses a plus sign,
                // "SpeedBoosterBlockObjectDrawDefinitions+Draw", the form .NET uses in
                // Type.FullName for nested types, while the type argument uses the C# dotted form.
                // The lookup key for this branch is the outer name, so passing the "+Draw" name
                // itself matches no label and returns false.
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDrawDefinitions.Draw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDrawDefinitions+Draw"), false);
                // True is returned only after both registrations; if the outer call throws, the
                // exception leaves the method before the nested type is registered.
                return true;
            case "SuperMetroid.Core.Samus.Drawing.TurningFloorTransform":
                global::SuperMetroid.Core.Samus.Drawing.TurningFloorTransform.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusCameraDefinitions":
                global::SuperMetroid.Core.Samus.Movement.SamusCameraDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseDefinition":
                global::SuperMetroid.Core.Samus.Poses.SamusPoseDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.PowerBombBlastOval":
                global::SuperMetroid.Core.Samus.Projectiles.PowerBombBlastOval.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusMuzzleOrigins":
                global::SuperMetroid.Core.Samus.Projectiles.SamusMuzzleOrigins.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileDamageDefinitions":
                global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileDamageDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.DachoraShaftCameraMain":
                global::SuperMetroid.Core.World.DachoraShaftCameraMain.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.MessageBoxOutcome":
                global::SuperMetroid.Core.World.MessageBoxOutcome.__StateRegister(__registry);
                return true;
            // Enum branches in DeclaredIn13 follow the same pattern as in DeclaredIn12: the label,
            // the type argument and the StateGraphName string all name one type, and the flag
            // passed is false in every Enum call in both methods.
            case "SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose":
                __registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonSegment":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Draygon.DraygonSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonSegment"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyPose":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyPose>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyPose"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainContactPart":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainContactPart>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainContactPart"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Evir.EvirMember":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Evir.EvirMember>(new StateGraphName("SuperMetroid.Core.Enemies.Evir.EvirMember"), false);
                return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugAction":
                __registry.Enum<global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugAction>(new StateGraphName("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugAction"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampMember":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampMember>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampMember"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.CinematicActorPlay":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.CinematicActorPlay>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.CinematicActorPlay"), false);
                return true;
            case "SuperMetroid.Core.Frontend.PhaseRandomStep":
                __registry.Enum<global::SuperMetroid.Core.Frontend.PhaseRandomStep>(new StateGraphName("SuperMetroid.Core.Frontend.PhaseRandomStep"), false);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ReflectableShotFamily":
                __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ReflectableShotFamily>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ReflectableShotFamily"), false);
                return true;
        }
        // Final fallback for DeclaredIn13; a false result reflects only the labels in this switch,
        // and the registry is left as it was.
        return false;
    }
}
