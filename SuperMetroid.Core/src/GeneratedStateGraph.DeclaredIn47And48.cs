/*
 * Maps a fully qualified type name to a registration call on an IStateGraphRegistry, through two
 * static lookup methods that each cover their own set of names. Each method switches on the name.
 * For most names it passes the registry to that type's own static __StateRegister method; for the
 * rest it calls the registry's generic Enum method directly, with a StateGraphName built from the
 * same name. A match returns true after the registration call, and an unmatched name returns false
 * with no call made. The two methods share no state with each other, so they can be called in
 * either order.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Resolves one name. It returns true once it has made the matching registration call, and
    /// false when the name is not one of its cases. Nothing is cached or remembered between calls,
    /// so calling it twice with the same name makes the registration call twice. What that second
    /// call does depends on the registry and the registered type.
    /// </summary>
    private static bool DeclaredIn47(string name, IStateGraphRegistry __registry)
    {
        // A switch on a string compares the value with each case label by ordinal, case-sensitive
        // equality, so only the exact full name matches. A name that differs in letter case,
        // carries surrounding spaces, or has an assembly-qualified suffix falls through to
        // default. A null name matches no label, also reaches default, and returns false rather
        // than throwing.
        switch (name)
        {
            // Each label is the dotted namespace-plus-type string of one type. The compiler
            // rejects a duplicate label inside one switch, so each name can appear at most once in
            // this method.
            case "SuperMetroid.Core.Areas.Tourian.TourianEntranceStatueSpawnSettings":
                // The global:: alias makes name lookup start at the global namespace, so any type
                // or member named SuperMetroid visible from inside SuperMetroid.Core cannot
                // capture the reference. The registry is passed through unchanged, and this method
                // does not check it for null.
                global::SuperMetroid.Core.Areas.Tourian.TourianEntranceStatueSpawnSettings.__StateRegister(__registry);
                // Each case returns straight after its call, so one name triggers exactly one
                // registration. C# forbids falling through into the next non-empty case.
                return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueDecorationDefinitions":
                global::SuperMetroid.Core.Areas.Tourian.TourianStatueDecorationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.WreckedShip.WreckedShipTreadmillObjects":
                global::SuperMetroid.Core.Areas.WreckedShip.WreckedShipTreadmillObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.ClipLibraryState":
                global::SuperMetroid.Core.Audio.ClipLibraryState.__StateRegister(__registry);
                return true;
            // The two Crocomire types get separate cases, so registering one name here never
            // registers the other. Each must be requested by its own full name.
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyAnimations":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireSkeletonAcceleration":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireSkeletonAcceleration.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonEntity":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonGoopStep":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonGoopStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidMovementChoices":
                global::SuperMetroid.Core.Bosses.Kraid.KraidMovementChoices.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainSoundDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainSoundDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoStride":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoStride.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.BossRandomRolls":
                global::SuperMetroid.Core.Compatibility.BossRandomRolls.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.EnemyProjectilePlaceLeftovers":
                global::SuperMetroid.Core.Compatibility.EnemyProjectilePlaceLeftovers.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.DachoraGlowCycleDefinitions":
                global::SuperMetroid.Core.Enemies.Animals.DachoraGlowCycleDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EtecoonTimingDefinitions":
                global::SuperMetroid.Core.Enemies.Animals.EtecoonTimingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Choot.ChootSpawnSettings":
                global::SuperMetroid.Core.Enemies.Choot.ChootSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeathExplosionScatterDefinitions":
                global::SuperMetroid.Core.Enemies.Corpses.DeathExplosionScatterDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Evir.EvirArmsEntity":
                global::SuperMetroid.Core.Enemies.Evir.EvirArmsEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EyeDoor.EyeDoorProjectileCue":
                global::SuperMetroid.Core.Enemies.EyeDoor.EyeDoorProjectileCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Kzan.KzanSpawnSettings":
                global::SuperMetroid.Core.Enemies.Kzan.KzanSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBodySpawnSettings":
                global::SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBodySpawnSettings.__StateRegister(__registry);
                return true;
            // Matching does not depend on namespace depth. EmptyRoomEnemyPopulationDefinition sits
            // directly under Enemies, yet the whole string is compared at once, as for deeper
            // names. If a type moves to another namespace, its label and its global-qualified call
            // must change together. Otherwise the call stops compiling, or a stale label keeps
            // matching a name that no longer fits the type.
            case "SuperMetroid.Core.Enemies.EmptyRoomEnemyPopulationDefinition":
                global::SuperMetroid.Core.Enemies.EmptyRoomEnemyPopulationDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpriteGraphics":
                global::SuperMetroid.Core.Enemies.SpriteGraphics.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionCinematicState":
                global::SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionCinematicState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresFlightActorDefinition":
                global::SuperMetroid.Core.Frontend.CeresCinematics.CeresFlightActorDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.ShownFileSelectSave":
                global::SuperMetroid.Core.Frontend.FileSelect.ShownFileSelectSave.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.GameOver.Artwork.GameOverPresentation":
                global::SuperMetroid.Core.Frontend.GameOver.Artwork.GameOverPresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FrontendSession":
                global::SuperMetroid.Core.Frontend.FrontendSession.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.TurningRoomLowerBand":
                global::SuperMetroid.Core.Rendering.TurningRoomLowerBand.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.GreyDoorObjects":
                global::SuperMetroid.Core.Rooms.Doors.GreyDoorObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevelStreams":
                global::SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevelStreams.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionResult":
                global::SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.EscapeRoomHeldPlaceObject":
                global::SuperMetroid.Core.Rooms.RoomObjects.EscapeRoomHeldPlaceObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.ShotBlockObjectDraws":
                global::SuperMetroid.Core.Rooms.RoomObjects.ShotBlockObjectDraws.__StateRegister(__registry);
                return true;
            // A JSON converter type is dispatched the same way as the state types around it. The
            // switch only needs the named type to expose a static __StateRegister that accepts the
            // registry.
            case "SuperMetroid.Core.Rooms.Scrolling.RoomScrollStateJsonConverter":
                global::SuperMetroid.Core.Rooms.Scrolling.RoomScrollStateJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Scrolling.ScrollObjects":
                global::SuperMetroid.Core.Rooms.Scrolling.ScrollObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.InstalledSamusBodyArtwork":
                global::SuperMetroid.Core.Samus.Artwork.InstalledSamusBodyArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Death.SamusWhiteoutShade":
                global::SuperMetroid.Core.Samus.Death.SamusWhiteoutShade.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusParticle":
                global::SuperMetroid.Core.Samus.Drawing.SamusParticle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ChargeFlarePlays":
                global::SuperMetroid.Core.Samus.Projectiles.ChargeFlarePlays.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.PlasmaSpecialAttackRing":
                global::SuperMetroid.Core.Samus.Projectiles.PlasmaSpecialAttackRing.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileSoundRouting":
                global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSoundRouting.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.PixelFraction":
                global::SuperMetroid.Core.Spatial.PixelFraction.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomObjectServices":
                global::SuperMetroid.Core.World.RoomObjectServices.__StateRegister(__registry);
                return true;
            // To add a name, put its case in only one of the two methods. A label present in both
            // would make both methods return true for it, and each would make its own registration
            // call.
            case "SuperMetroid.Core.World.UntouchedRoomObjects":
                global::SuperMetroid.Core.World.UntouchedRoomObjects.__StateRegister(__registry);
                return true;
            // From here to the default, names are registered through the registry's generic Enum
            // method instead of a per-type __StateRegister. These cases sit after the others, but
            // that position does not affect matching, because a string switch selects by value,
            // not by order.
            case "SuperMetroid.Core.Bosses.Draygon.DraygonCannonDraw":
                // The StateGraphName is built from a literal equal to the case label, so the name
                // being looked up and the name registered agree. If the two literals ever diverge,
                // the type would be found under one name and registered under another. The
                // trailing false is passed unchanged on every Enum call in both methods.
                __registry.Enum<global::SuperMetroid.Core.Bosses.Draygon.DraygonCannonDraw>(new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonCannonDraw"), false);
                // Enum cases return true just like the __StateRegister cases, so a caller cannot
                // tell from the result which of the two registration forms was used.
                return true;
            // TorizoStride is handled above through __StateRegister, while these Torizo names go
            // through Enum. One namespace can therefore use both dispatch forms within the same
            // method.
            case "SuperMetroid.Core.Bosses.Torizo.TorizoBodySegment":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Torizo.TorizoBodySegment>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoBodySegment"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoChoiceKind":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Torizo.TorizoChoiceKind>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoChoiceKind"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlowSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlowSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlowSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Shutters.ShutterSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Shutters.ShutterSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Shutters.ShutterSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawCurlPhase":
                __registry.Enum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCurlPhase>(new StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCurlPhase"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingLogoCue":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.EndingLogoCue>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingLogoCue"), false);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectSegment":
                __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectSegment>(new StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectSegment"), false);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorPartSegment":
                __registry.Enum<global::SuperMetroid.Core.Rooms.Doors.EyeDoorPartSegment>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorPartSegment"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SamusEaterSegment":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterSegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterSegment"), false);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SpeedEcho":
                __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SpeedEcho>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SpeedEcho"), false);
                return true;
            // Any name not listed here ends in this branch, including the empty string and names
            // handled only by DeclaredIn48. No registry call is made on this path.
            default:
                // Returning false instead of throwing leaves the decision about an unrecognised
                // name to the caller.
                return false;
        }
    }

    /// <summary>
    /// Follows the same contract and matching rules as DeclaredIn47, over a separate set of names.
    /// None of its labels repeats one in DeclaredIn47, so any given full name gets true from at
    /// most one of the two methods.
    /// </summary>
    private static bool DeclaredIn48(string name, IStateGraphRegistry __registry)
    {
        switch (name)
        {
            case "SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisAnimations":
                global::SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileAnimation":
                global::SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileAnimation.__StateRegister(__registry);
                return true;
            // Mother Brain names are spread across both methods. Four are here, two more are enum
            // cases further down, and MotherBrainSoundDefinitions is handled by DeclaredIn47.
            // Searching only one method for a namespace therefore misses some of its
            // registrations.
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBody":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBody.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFightDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFightDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamEffect":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamEffect.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.RinkaSharedSpawn":
                global::SuperMetroid.Core.Bosses.MotherBrain.RinkaSharedSpawn.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyLiquidDefinitions":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyLiquidDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.GoldenTorizoVariant":
                global::SuperMetroid.Core.Bosses.Torizo.GoldenTorizoVariant.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueEntity":
                global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockReactions":
                global::SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipIdleBob":
                global::SuperMetroid.Core.Enemies.Gunship.GunshipIdleBob.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Hoppers.HopperAnimationChoices":
                global::SuperMetroid.Core.Enemies.Hoppers.HopperAnimationChoices.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterSpawnSettings":
                global::SuperMetroid.Core.Enemies.KiHunters.KiHunterSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugEntity":
                global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampSpikeAnimations":
                global::SuperMetroid.Core.Enemies.Powamp.PowampSpikeAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolRoomDefinitions":
                global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolRoomDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.GoldNinjaSpacePirateDefinitions":
                global::SuperMetroid.Core.Enemies.SpacePirates.GoldNinjaSpacePirateDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotBehavior":
                global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotBehavior.__StateRegister(__registry);
                return true;
            // EnemyPlaceOrder and EnemyShotContext sit directly under Enemies. They are still
            // matched only by their complete strings, never by the shorter namespace alone.
            case "SuperMetroid.Core.Enemies.EnemyPlaceOrder":
                global::SuperMetroid.Core.Enemies.EnemyPlaceOrder.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyShotContext":
                global::SuperMetroid.Core.Enemies.EnemyShotContext.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingFloorScenePhase":
                global::SuperMetroid.Core.Frontend.Ending.EndingFloorScenePhase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroEggMotion":
                global::SuperMetroid.Core.Frontend.Intro.IntroEggMotion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.MapArrowDefinitions":
                global::SuperMetroid.Core.Frontend.Map.MapArrowDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.LoadingGameSequence":
                global::SuperMetroid.Core.Frontend.LoadingGameSequence.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.StepCountedFadeProgress":
                global::SuperMetroid.Core.Fx.ColourEffects.StepCountedFadeProgress.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ScrollingSkyState":
                global::SuperMetroid.Core.Fx.ScrollingSkyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.WindowRectangle":
                global::SuperMetroid.Core.Rendering.WindowRectangle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformFrame":
                global::SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.EscapeAcidRiseObjectDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.EscapeAcidRiseObjectDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.Attract.AttractDemoInput":
                global::SuperMetroid.Core.Runtime.Attract.AttractDemoInput.__StateRegister(__registry);
                return true;
            // This label must match exactly, not by prefix. Passing
            // "SuperMetroid.Core.Samus.Drawing.SamusParticleKindDefinition" returns true here
            // after SamusParticleKindDefinition.__StateRegister runs. Passing
            // "SuperMetroid.Core.Samus.Drawing.SamusParticle" reaches this method's default and
            // returns false, even though that string is the start of this label. DeclaredIn47
            // handles it instead.
            case "SuperMetroid.Core.Samus.Drawing.SamusParticleKindDefinition":
                global::SuperMetroid.Core.Samus.Drawing.SamusParticleKindDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseAnimationStep":
                global::SuperMetroid.Core.Samus.Poses.SamusPoseAnimationStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseTransitionSetup":
                global::SuperMetroid.Core.Samus.Poses.SamusPoseTransitionSetup.__StateRegister(__registry);
                return true;
            // Enum-registered names begin here. They keep the same pairing rule as in
            // DeclaredIn47, with each StateGraphName literal identical to its case label.
            case "SuperMetroid.Core.Areas.Tourian.TourianSpriteStatue":
                __registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianSpriteStatue>(new StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianSpriteStatue"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidPartCue":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidPartCue>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidPartCue"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightStage":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightStage>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightStage"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFlashSegment":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFlashSegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFlashSegment"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyMotion":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Ridley.RidleyMotion>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyMotion"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Boulder.BoulderSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Boulder.BoulderSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Boulder.BoulderSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Cacatac.CacatacSpikeDirection":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Cacatac.CacatacSpikeDirection>(new StateGraphName("SuperMetroid.Core.Enemies.Cacatac.CacatacSpikeDirection"), false);
                return true;
            // ChootSegment is registered here through Enum, while ChootSpawnSettings from the same
            // namespace is handled through __StateRegister in DeclaredIn47. Passing
            // "SuperMetroid.Core.Enemies.Choot.ChootSegment" to DeclaredIn47 therefore returns
            // false with no call, and passing it here returns true.
            case "SuperMetroid.Core.Enemies.Choot.ChootSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Choot.ChootSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Choot.ChootSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheSegment>(new StateGraphName("SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheSegment"), false);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectCursorPage":
                __registry.Enum<global::SuperMetroid.Core.Frontend.FileSelect.FileSelectCursorPage>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.FileSelectCursorPage"), false);
                return true;
            case "SuperMetroid.Core.Fx.RoomFxOverlayMotion":
                __registry.Enum<global::SuperMetroid.Core.Fx.RoomFxOverlayMotion>(new StateGraphName("SuperMetroid.Core.Fx.RoomFxOverlayMotion"), false);
                return true;
            case "SuperMetroid.Core.Hud.GameplayMessagePanelButtonBinding":
                __registry.Enum<global::SuperMetroid.Core.Hud.GameplayMessagePanelButtonBinding>(new StateGraphName("SuperMetroid.Core.Hud.GameplayMessagePanelButtonBinding"), false);
                return true;
            case "SuperMetroid.Core.Hud.HudReserveIndicator":
                __registry.Enum<global::SuperMetroid.Core.Hud.HudReserveIndicator>(new StateGraphName("SuperMetroid.Core.Hud.HudReserveIndicator"), false);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayRevealShape":
                __registry.Enum<global::SuperMetroid.Core.Samus.Abilities.XrayRevealShape>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayRevealShape"), false);
                return true;
            case "SuperMetroid.Core.Samus.SamusInputMode":
                __registry.Enum<global::SuperMetroid.Core.Samus.SamusInputMode>(new StateGraphName("SuperMetroid.Core.Samus.SamusInputMode"), false);
                return true;
            case "SuperMetroid.Core.Saves.SaveSlot":
                __registry.Enum<global::SuperMetroid.Core.Saves.SaveSlot>(new StateGraphName("SuperMetroid.Core.Saves.SaveSlot"), false);
                return true;
            // As in DeclaredIn47, an unmatched name returns false with no registry call. A name
            // absent from both methods is rejected by each without any effect.
            default:
                return false;
        }
    }
}
