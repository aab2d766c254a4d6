/*
 * Maps a fully qualified type name to the call that records that type with a state graph registry,
 * for the names listed in this part of the GeneratedStateGraph class. DeclaredIn87 switches on the
 * exact name. One group of cases passes the registry to the named type's own static
 * __StateRegister, and a second group calls the registry's Enum<T> directly with that type as the
 * generic argument. The boolean result tells the caller whether the name belonged to this part. No
 * fields are read or written, so a call's only effect is the single registration call made for a
 * matched name.
 */
using System;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Returns true only after making the one registration call tied to name, and returns false
    /// when name matches no case, in which case this method calls nothing on the registry. With no
    /// access modifier the method is private, so only code inside GeneratedStateGraph can reach it,
    /// including its other partial parts. The registry argument is passed on exactly as given, with
    /// nothing checked or wrapped here.
    /// </summary>
    static bool DeclaredIn87(string name, IStateGraphRegistry __registry)
    {
        // A switch on a string uses ordinal, case-sensitive equality, so the name must match a
        // label character for character. "SuperMetroid.Core.Fx.SkyBand" matches, while
        // "superMetroid.core.fx.skyband", or the same text with a trailing space, falls through to
        // false. A null name matches no label and also falls through rather than throwing. The
        // language rejects duplicate labels, so one call triggers at most one registration.
        switch (name)
        {
            // Cases in this first group delegate: the named type's static __StateRegister receives
            // the same registry instance, and that member decides what is recorded, not this
            // method. The label string is used only for matching, and nothing derived from it is
            // passed along in these cases.
            case "SuperMetroid.Core.Areas.Ceres.CeresDoorBehavior":
                // The global:: prefix makes lookup start at the root namespace. The path therefore
                // resolves to the intended type even though this code sits inside
                // SuperMetroid.Core, where a relative name could bind to a nearer namespace or
                // type first.
                global::SuperMetroid.Core.Areas.Ceres.CeresDoorBehavior.__StateRegister(__registry);
                // Each case ends with return, since C# does not allow fallthrough. Returning true
                // at once reports the name as handled and skips every later label.
                return true;
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamSpawnSettings":
                global::SuperMetroid.Core.Areas.Ceres.CeresSteamSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Assets.ColourEffect":
                global::SuperMetroid.Core.Assets.ColourEffect.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Assets.ColourSubstitution":
                global::SuperMetroid.Core.Assets.ColourSubstitution.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.HoldingClipPlayback":
                global::SuperMetroid.Core.Audio.HoldingClipPlayback.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.MusicTrackKeys":
                global::SuperMetroid.Core.Audio.MusicTrackKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireRandomDefinitions":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireRandomDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidCollisionComponent":
                global::SuperMetroid.Core.Bosses.Kraid.KraidCollisionComponent.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidHitboxListDefinition":
                global::SuperMetroid.Core.Bosses.Kraid.KraidHitboxListDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidNailLaunch":
                global::SuperMetroid.Core.Bosses.Kraid.KraidNailLaunch.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFlightWindowDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFlightWindowDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBeamDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBeamDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShardPlacement":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShardPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonWave":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonWave.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresGetawayFlight":
                global::SuperMetroid.Core.Bosses.Ridley.CeresGetawayFlight.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyClawOffsets":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyClawOffsets.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnAnimations":
                global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnAnimations.__StateRegister(__registry);
                return true;
            // When adding a type to this group, the label and the called type path must name the
            // same type. A mismatch still compiles, but the label would then trigger registration
            // of a different type, for example a RoomMainHandOvers label that calls
            // YardShotLaunchFractions.__StateRegister.
            case "SuperMetroid.Core.Compatibility.RoomMainHandOvers":
                global::SuperMetroid.Core.Compatibility.RoomMainHandOvers.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.YardShotLaunchFractions":
                global::SuperMetroid.Core.Compatibility.YardShotLaunchFractions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeEtecoonCue":
                global::SuperMetroid.Core.Enemies.Animals.EscapeEtecoonCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentDefinition":
                global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateCue":
                global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawTarget":
                global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawTarget.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationDefinitions":
                global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectTarget":
                global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectTarget.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.SkyBand":
                global::SuperMetroid.Core.Fx.SkyBand.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.AreaDefinitions":
                global::SuperMetroid.Core.Progression.AreaDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.ShownBand":
                global::SuperMetroid.Core.Rendering.ShownBand.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.RevealedBlock":
                global::SuperMetroid.Core.Rooms.Backgrounds.RevealedBlock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.BlueDoorObjectDrawDefinitions":
                global::SuperMetroid.Core.Rooms.Doors.BlueDoorObjectDrawDefinitions.__StateRegister(__registry);
                return true;
            // A case's position in the switch has no bearing on which one runs, because labels are
            // distinct constants. A new case can go anywhere, though keeping it next to cases with
            // the same call pattern keeps the two groups easy to tell apart.
            case "SuperMetroid.Core.Rooms.LevelData.RoomBlockKind":
                global::SuperMetroid.Core.Rooms.LevelData.RoomBlockKind.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.AccessStationObject":
                global::SuperMetroid.Core.Rooms.RoomObjects.AccessStationObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.StationObjectDrawDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.StationObjectDrawDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Scrolling.RoomCameraDistance":
                global::SuperMetroid.Core.Rooms.Scrolling.RoomCameraDistance.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.GameplayDisplayCapture":
                global::SuperMetroid.Core.Runtime.GameplayDisplayCapture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrappleFiringDefinitions":
                global::SuperMetroid.Core.Samus.Grapple.GrappleFiringDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationItemAirborneTransition":
                global::SuperMetroid.Core.Samus.Poses.SamusAnimationItemAirborneTransition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.BeamComboDefinitions":
                global::SuperMetroid.Core.Samus.Projectiles.BeamComboDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacementGroup":
                global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacementGroup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.SamusCompatibility":
                global::SuperMetroid.Core.Samus.SamusCompatibility.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomStates.BrinstarRoomEnemyPopulationDefinitions":
                global::SuperMetroid.Core.World.RoomStates.BrinstarRoomEnemyPopulationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomStates.RoomLevelDefinitions":
                global::SuperMetroid.Core.World.RoomStates.RoomLevelDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomObjectThrownProjectileSpawners":
                global::SuperMetroid.Core.World.RoomObjectThrownProjectileSpawners.__StateRegister(__registry);
                return true;
            // From here on, the cases register through the registry itself. Enum<T> is called with
            // the named type as T, a StateGraphName built from a string literal, and false, and no
            // member of the named type is called.
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttackPhase":
                // The literal given to StateGraphName repeats the case label, so the type path,
                // the label and this literal must change together. For MotherBrainAttackPhase all
                // three read SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttackPhase; editing
                // only some of them would let the name that matches differ from the name that is
                // recorded.
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttackPhase>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttackPhase"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnPoint":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnPoint>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnPoint"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyVisibilityRequest":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyVisibilityRequest>(new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyVisibilityRequest"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.CorpseRowOperation":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Corpses.CorpseRowOperation>(new StateGraphName("SuperMetroid.Core.Enemies.Corpses.CorpseRowOperation"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadSidehopperAction":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Corpses.DeadSidehopperAction>(new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperAction"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadSidehopperLayout":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Corpses.DeadSidehopperLayout>(new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperLayout"), false);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyFollowerRole":
                __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyFollowerRole>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyFollowerRole"), false);
                return true;
            case "SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheFireballSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheFireballSegment>(new StateGraphName("SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheFireballSegment"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingSpriteLayer":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.EndingSpriteLayer>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingSpriteLayer"), false);
                return true;
            case "SuperMetroid.Core.Frontend.PauseStep":
                __registry.Enum<global::SuperMetroid.Core.Frontend.PauseStep>(new StateGraphName("SuperMetroid.Core.Frontend.PauseStep"), false);
                return true;
            case "SuperMetroid.Core.Fx.LiquidTide":
                __registry.Enum<global::SuperMetroid.Core.Fx.LiquidTide>(new StateGraphName("SuperMetroid.Core.Fx.LiquidTide"), false);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActor":
                __registry.Enum<global::SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActor>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActor"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DraygonWallCannon":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.DraygonWallCannon>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DraygonWallCannon"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.OldTourianWallExplosionSegment":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.OldTourianWallExplosionSegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.OldTourianWallExplosionSegment"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SaveStationElectricitySegment":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.SaveStationElectricitySegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SaveStationElectricitySegment"), false);
                return true;
            // This is the last label the method accepts. Any other name, including those listed in
            // DeclaredIn88 such as SuperMetroid.Core.Saves.SaveFieldCheck, gets false from here.
            case "SuperMetroid.Core.Samus.Movement.WaterSplashKind":
                __registry.Enum<global::SuperMetroid.Core.Samus.Movement.WaterSplashKind>(new StateGraphName("SuperMetroid.Core.Samus.Movement.WaterSplashKind"), false);
                return true;
        }
        // Reached for null, empty or unlisted names. Nothing has been called on the registry on
        // this path, so false means this method made no registration.
        return false;
    }
}
