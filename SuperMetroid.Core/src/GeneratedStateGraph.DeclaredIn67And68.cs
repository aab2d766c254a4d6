/*
 * Maps a type's full name, given as a string, to the call that registers that type with an
 * IStateGraphRegistry; the names are split between DeclaredIn67 and DeclaredIn68. Each method
 * switches on the exact name. On a match it makes one registration call and returns true; on no
 * match it does not touch the registry and returns false. Enum-style entries go through the
 * registry's generic Enum method, with a StateGraphName built from the same string. Every other
 * entry passes the registry to that type's own static __StateRegister method. The two methods
 * share no state, and each answers only for the names in its own switch.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Returns true only after the matching registration call has completed. If that call throws,
    /// the exception propagates and no value is returned. A null name matches no case label, so it
    /// reaches default and yields false, the same as any name not listed here.
    /// </summary>
    private static bool DeclaredIn67(string name, IStateGraphRegistry __registry)
    {
        // A switch on a string compares with ordinal, case-sensitive equality, so the caller must
        // pass the exact namespace-qualified type name. "SuperMetroid.Core.Fx.SkyDrift" matches,
        // but "SkyDrift" and "superMetroid.Core.Fx.SkyDrift" both fall to default. Case labels
        // must be distinct constants within one switch, so their order does not affect which
        // branch runs.
        switch (name)
        {
            // Branches of this shape hand the whole job to the target type's static
            // __StateRegister, passing the registry through unchanged. What gets registered is
            // decided inside that method; this switch only routes the name there and reports that
            // it was recognised.
            case "SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisAnimation":
                SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisAnimation.__StateRegister(__registry);
                // Returning right after the registration call ends the switch, so one call
                // registers at most one type. C# also rejects a case section that falls through
                // into the next label, so every new entry needs its own return.
                return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueActors":
                SuperMetroid.Core.Areas.Tourian.TourianStatueActors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyEntity":
                SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireDeathState":
                SuperMetroid.Core.Bosses.Crocomire.CrocomireDeathState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireDeathColours":
                // Enum branches build the StateGraphName from a literal identical to the case
                // label, so the key the registry receives equals the name the caller looked up. If
                // the type is renamed or moved, its type reference must change for the code to
                // compile, but nothing checks the two string literals against it. Update both
                // together; otherwise lookups by the new full name fall through to false and the
                // registry keeps the old key.
                __registry.Enum<SuperMetroid.Core.Bosses.Crocomire.CrocomireDeathColours>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireDeathColours"));
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidSoundDefinitions":
                SuperMetroid.Core.Bosses.Kraid.KraidSoundDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidRockMotion":
                // Trace for "SuperMetroid.Core.Bosses.Kraid.KraidRockMotion": the switch jumps
                // straight to this label and calls Enum<KraidRockMotion> with
                // StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidRockMotion"). It then
                // returns true, and no other case is evaluated.
                __registry.Enum<SuperMetroid.Core.Bosses.Kraid.KraidRockMotion>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidRockMotion"));
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidReleaseDustRequest":
                SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidReleaseDustRequest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.DustExplosionRequest":
                SuperMetroid.Core.Bosses.MotherBrain.DustExplosionRequest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCue":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalkCounter":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalkCounter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyShadeDefinitions":
                SuperMetroid.Core.Bosses.Ridley.CeresRidleyShadeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnArenaDefinitions":
                SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnArenaDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSoundDefinitions":
                SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSoundDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoProjectileMotion":
                __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoProjectileMotion>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoProjectileMotion"));
                return true;
            case "SuperMetroid.Core.Compatibility.FallingSparkFloorProbe":
                SuperMetroid.Core.Compatibility.FallingSparkFloorProbe.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoCarryPoseDefinitions":
                SuperMetroid.Core.Enemies.Chozo.ChozoCarryPoseDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeGeometryDefinitions":
                SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeGeometryDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadAction":
                __registry.Enum<SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadAction>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadAction"));
                return true;
            case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEntity":
                SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSweepAngle":
                SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSweepAngle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugRole":
                SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugRole.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileRandomBranchDefinitions":
                SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileRandomBranchDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.FlareBurst":
                SuperMetroid.Core.Enemies.Projectiles.FlareBurst.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyCollision":
                SuperMetroid.Core.Enemies.EnemyCollision.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyFollowerSpawnSettings":
                SuperMetroid.Core.Enemies.EnemyFollowerSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyLifecycle":
                SuperMetroid.Core.Enemies.EnemyLifecycle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingFloorDefinitions":
                SuperMetroid.Core.Frontend.Ending.EndingFloorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingLogoAnimations":
                SuperMetroid.Core.Frontend.Ending.EndingLogoAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingZebesExplosion":
                SuperMetroid.Core.Frontend.Ending.EndingZebesExplosion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.GameOver.Artwork.GameOverPresentationDefinitions":
                SuperMetroid.Core.Frontend.GameOver.Artwork.GameOverPresentationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.Artwork.CeresHazeTints":
                SuperMetroid.Core.Fx.Artwork.CeresHazeTints.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.SkyDrift":
                SuperMetroid.Core.Fx.SkyDrift.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.AcceptedFrameInput":
                SuperMetroid.Core.Gameplay.AcceptedFrameInput.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.HudIconCoverKeys":
                SuperMetroid.Core.Hud.HudIconCoverKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Input.DemoRecording":
                SuperMetroid.Core.Input.DemoRecording.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Input.DemoSignallingRecording":
                SuperMetroid.Core.Input.DemoSignallingRecording.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Input.GameplayActionInput":
                SuperMetroid.Core.Input.GameplayActionInput.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.TextLanguageKeys":
                SuperMetroid.Core.Progression.TextLanguageKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.GameplayBlendLayer":
                SuperMetroid.Core.Rendering.GameplayBlendLayer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorEyeObject":
                SuperMetroid.Core.Rooms.Doors.EyeDoorEyeObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.BlockReactionFamilyKeys":
                SuperMetroid.Core.Rooms.LevelData.BlockReactionFamilyKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.EyeDoorPartSetup":
                SuperMetroid.Core.Rooms.RoomObjects.EyeDoorPartSetup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.ProjectileSheets":
                SuperMetroid.Core.Samus.Artwork.ProjectileSheets.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Colours.SamusGlow":
                // SamusGlow is registered through Enum, while its neighbours in the Samus
                // namespaces use __StateRegister. When adding a type, pick the branch shape that
                // fits how that type registers, not the shape of the entry beside it.
                __registry.Enum<SuperMetroid.Core.Samus.Colours.SamusGlow>(new StateGraphName("SuperMetroid.Core.Samus.Colours.SamusGlow"));
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrappleFiring":
                SuperMetroid.Core.Samus.Grapple.GrappleFiring.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrappleEnemyReaction":
                __registry.Enum<SuperMetroid.Core.Samus.Grapple.GrappleEnemyReaction>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleEnemyReaction"));
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionPhase":
                SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionPhase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.TitleStep":
                // TitleStep sits directly in SuperMetroid.Core.Frontend, not in a sub-namespace
                // such as Frontend.Title, so its label is one segment shorter than the nearby
                // frontend names. A lookup using "SuperMetroid.Core.Frontend.Title.TitleStep"
                // would not match this case.
                __registry.Enum<SuperMetroid.Core.Frontend.TitleStep>(new StateGraphName("SuperMetroid.Core.Frontend.TitleStep"));
                return true;
            // Default makes no registry call, so a false result means this method left the
            // registry as it was.
            default:
                return false;
        }
    }

    /// <summary>
    /// Keeps the same contract as DeclaredIn67 for a different set of names: true after exactly one
    /// registration for a listed name, false with no registry call otherwise. This method checks
    /// only its own switch, so a false result here says nothing about whether DeclaredIn67
    /// recognises the name.
    /// </summary>
    private static bool DeclaredIn68(string name, IStateGraphRegistry __registry)
    {
        // Matching is exact and case-sensitive here as well. For example,
        // "SuperMetroid.Core.Escape.EscapeTimer" reaches the EscapeTimer branch, while the same
        // text with a trailing space or different casing reaches default.
        switch (name)
        {
            case "SuperMetroid.Core.Areas.Ceres.CeresHazeState":
                // CeresHazeState is registered through its own __StateRegister. CeresHazeTints, in
                // the Fx.Artwork namespace, is a separate entry in DeclaredIn67, so registering
                // one by name does not register the other.
                SuperMetroid.Core.Areas.Ceres.CeresHazeState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonWallObjects":
                SuperMetroid.Core.Bosses.Botwoon.BotwoonWallObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonGrabDefinitions":
                SuperMetroid.Core.Bosses.Draygon.DraygonGrabDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonReactions":
                SuperMetroid.Core.Bosses.Draygon.DraygonReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassObjects":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomChangeRequest":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomChangeRequest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase2CorpseState":
                // MotherBrainPhase2CorpseState is registered through Enum even though the
                // MotherBrain entries around it call __StateRegister. Its StateGraphName literal
                // must stay identical to the case label above it.
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase2CorpseState>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase2CorpseState"));
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.ZebetiteEntity":
                SuperMetroid.Core.Bosses.MotherBrain.ZebetiteEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyDrawing":
                SuperMetroid.Core.Bosses.Ridley.RidleyDrawing.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyInertia":
                SuperMetroid.Core.Bosses.Ridley.RidleyInertia.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.NorfairRidleyPhase":
                __registry.Enum<SuperMetroid.Core.Bosses.Ridley.NorfairRidleyPhase>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.NorfairRidleyPhase"));
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoBehavior":
                SuperMetroid.Core.Bosses.Torizo.TorizoBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.MotherBrainWalkCredit":
                // MotherBrainWalkCredit is under Compatibility, while MotherBrainWalkCounter in
                // DeclaredIn67 is under Bosses.MotherBrain. The full namespace is part of the
                // match, so these are distinct keys despite their similar short names.
                SuperMetroid.Core.Compatibility.MotherBrainWalkCredit.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.BossBodies.BossBodySheet":
                SuperMetroid.Core.Enemies.BossBodies.BossBodySheet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeEtecoonRole":
                __registry.Enum<SuperMetroid.Core.Enemies.Animals.EscapeEtecoonRole>(new StateGraphName("SuperMetroid.Core.Enemies.Animals.EscapeEtecoonRole"));
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipSegment":
                // Trace for "SuperMetroid.Core.Enemies.Gunship.GunshipSegment": the name matches
                // this label, Enum<GunshipSegment> receives a StateGraphName holding that same
                // string, and the method returns true.
                __registry.Enum<SuperMetroid.Core.Enemies.Gunship.GunshipSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipSegment"));
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdollitePhaseDefinitions":
                SuperMetroid.Core.Enemies.Magdollite.MagdollitePhaseDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Metroids.MetroidReactions":
                SuperMetroid.Core.Enemies.Metroids.MetroidReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState":
                SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shutters.ShutterRest":
                SuperMetroid.Core.Enemies.Shutters.ShutterRest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerTiming":
                SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerTiming.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Waver.WaverSegment":
                __registry.Enum<SuperMetroid.Core.Enemies.Waver.WaverSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverSegment"));
                return true;
            case "SuperMetroid.Core.Escape.EscapeTimer":
                SuperMetroid.Core.Escape.EscapeTimer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresDestructionSpriteDefinitions":
                SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresDestructionSpriteDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.ZebesActorsMotion":
                __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.ZebesActorsMotion>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.ZebesActorsMotion"));
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingColourEffectDefinitions":
                SuperMetroid.Core.Frontend.Ending.EndingColourEffectDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingLogo":
                SuperMetroid.Core.Frontend.Ending.EndingLogo.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Menus.MenuScreen":
                SuperMetroid.Core.Frontend.Menus.MenuScreen.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelDefinition":
                SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleCardTyping":
                SuperMetroid.Core.Frontend.Title.TitleCardTyping.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.FramePaint":
                SuperMetroid.Core.Rendering.FramePaint.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorSamusSpeed":
                SuperMetroid.Core.Rooms.Doors.DoorSamusSpeed.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.BlockBreakups":
                SuperMetroid.Core.Rooms.RoomObjects.BlockBreakups.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.ChargeFlarePlacements":
                SuperMetroid.Core.Samus.Artwork.ChargeFlarePlacements.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SquareSlopeBlock":
                SuperMetroid.Core.Samus.Movement.SquareSlopeBlock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacement":
                SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusBeamShotBehaviorDefinitions":
                SuperMetroid.Core.Samus.Projectiles.SamusBeamShotBehaviorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.MainFlareSegment":
                // The two Enum branches here each create their own StateGraphName, so no key
                // object is shared between registrations. Looking up one of these names does not
                // register the other.
                __registry.Enum<SuperMetroid.Core.Samus.Projectiles.MainFlareSegment>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.MainFlareSegment"));
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailCue":
                __registry.Enum<SuperMetroid.Core.Samus.Projectiles.ProjectileTrailCue>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailCue"));
                return true;
            case "SuperMetroid.Core.Spatial.UnitComponent":
                SuperMetroid.Core.Spatial.UnitComponent.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomEnemySystemDependencies":
                // Adding an entry takes a new case with the exact full name, a registration call
                // and a return true. The label's position does not matter, because a string switch
                // dispatches by value, not by order.
                SuperMetroid.Core.World.RoomEnemySystemDependencies.__StateRegister(__registry);
                return true;
            default:
                // Reached for null, for the empty string and for any unlisted name; none of these
                // has a case label, so each returns false without calling the registry.
                return false;
        }
    }
}
