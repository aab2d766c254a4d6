#pragma warning disable
using System;

namespace SuperMetroid.Core
{
    public static partial class GeneratedStateGraph
    {
        private static bool DeclaredIn79(string name, IStateGraphRegistry __registry)
        {
            switch (name)
            {
                case "SuperMetroid.Core.Audio.AudioSession":
                    global::SuperMetroid.Core.Audio.AudioSession.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Draygon.DraygonCue":
                    global::SuperMetroid.Core.Bosses.Draygon.DraygonCue.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Kraid.KraidArmState":
                    global::SuperMetroid.Core.Bosses.Kraid.KraidArmState.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.Artwork.BabyMetroidVisualDefinitions":
                    global::SuperMetroid.Core.Bosses.MotherBrain.Artwork.BabyMetroidVisualDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBabyAnimations":
                    global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBabyAnimations.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassAnimations":
                    global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassAnimations.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainOnionRingDefinitions":
                    global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainOnionRingDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainShotReaction":
                    global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainShotReaction.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameMotionDefinitions":
                    global::SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameMotionDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Phantoon.PhantoonStartingFlamesState":
                    global::SuperMetroid.Core.Bosses.Phantoon.PhantoonStartingFlamesState.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCadenceDefinitions":
                    global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCadenceDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Torizo.TorizoChozoOrbState":
                    global::SuperMetroid.Core.Bosses.Torizo.TorizoChozoOrbState.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Compatibility.DoorDestinationSetupWait":
                    global::SuperMetroid.Core.Compatibility.DoorDestinationSetupWait.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Compatibility.PrePhantoonRoomHeldProjectilePlace":
                    global::SuperMetroid.Core.Compatibility.PrePhantoonRoomHeldProjectilePlace.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Cacatac.CacatacProjectileAnimations":
                    global::SuperMetroid.Core.Enemies.Cacatac.CacatacProjectileAnimations.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Drawing.EnemyShades":
                    global::SuperMetroid.Core.Enemies.Drawing.EnemyShades.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Evir.EvirSpawnSettings":
                    global::SuperMetroid.Core.Enemies.Evir.EvirSpawnSettings.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.LavaJumpers.SqueeptEntity":
                    global::SuperMetroid.Core.Enemies.LavaJumpers.SqueeptEntity.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.MaridiaSnails.OumAnimationChoices":
                    global::SuperMetroid.Core.Enemies.MaridiaSnails.OumAnimationChoices.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Metroids.MetroidEntity":
                    global::SuperMetroid.Core.Enemies.Metroids.MetroidEntity.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Rios.GerutaFollowerState":
                    global::SuperMetroid.Core.Enemies.Rios.GerutaFollowerState.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Sbug.SbugLeg":
                    global::SuperMetroid.Core.Enemies.Sbug.SbugLeg.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Shutters.GrowingShutterDefinitions":
                    global::SuperMetroid.Core.Enemies.Shutters.GrowingShutterDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.EnemyContactVulnerability":
                    global::SuperMetroid.Core.Enemies.EnemyContactVulnerability.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.EnemyTouchContext":
                    global::SuperMetroid.Core.Enemies.EnemyTouchContext.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.RoomEnemyOccupant":
                    global::SuperMetroid.Core.Enemies.RoomEnemyOccupant.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.RoomEnemyPlacement":
                    global::SuperMetroid.Core.Enemies.RoomEnemyPlacement.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.CeresCinematics.CeresFloorShotKeys":
                    global::SuperMetroid.Core.Frontend.CeresCinematics.CeresFloorShotKeys.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Intro.IntroCinematicState":
                    global::SuperMetroid.Core.Frontend.Intro.IntroCinematicState.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Intro.IntroNarrationPageDefinition":
                    global::SuperMetroid.Core.Frontend.Intro.IntroNarrationPageDefinition.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Options.Artwork.GameOptionsNames":
                    global::SuperMetroid.Core.Frontend.Options.Artwork.GameOptionsNames.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rendering.SampledScrollWave":
                    global::SuperMetroid.Core.Rendering.SampledScrollWave.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.Artwork.AppearanceInputTokens":
                    global::SuperMetroid.Core.Rooms.Artwork.AppearanceInputTokens.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActorPictureKeys":
                    global::SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActorPictureKeys.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.Backgrounds.RoomWarning":
                    global::SuperMetroid.Core.Rooms.Backgrounds.RoomWarning.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.Doors.DoorDefinition":
                    global::SuperMetroid.Core.Rooms.Doors.DoorDefinition.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.Doors.EyeDoorDefinitions":
                    global::SuperMetroid.Core.Rooms.Doors.EyeDoorDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileSpawn":
                    global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileSpawn.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDefinitions":
                    global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Runtime.Attract.StockAttractDemoScenes":
                    global::SuperMetroid.Core.Runtime.Attract.StockAttractDemoScenes.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Runtime.CompatibilityKeptAcrossGames":
                    global::SuperMetroid.Core.Runtime.CompatibilityKeptAcrossGames.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Hud.SamusHudSelection":
                    global::SuperMetroid.Core.Samus.Hud.SamusHudSelection.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Movement.HorizontalCameraContext":
                    global::SuperMetroid.Core.Samus.Movement.HorizontalCameraContext.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Movement.SamusLandingParticlePair":
                    global::SuperMetroid.Core.Samus.Movement.SamusLandingParticlePair.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Movement.VerticalBlockMove":
                    global::SuperMetroid.Core.Samus.Movement.VerticalBlockMove.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Projectiles.HyperBeamFlight":
                    global::SuperMetroid.Core.Samus.Projectiles.HyperBeamFlight.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Projectiles.SamusBeamShotBehaviors":
                    global::SuperMetroid.Core.Samus.Projectiles.SamusBeamShotBehaviors.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Saves.SaveAreaBossesJsonDocument":
                    global::SuperMetroid.Core.Saves.SaveAreaBossesJsonDocument.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.World.RoomStates.RoomStateChoice":
                    global::SuperMetroid.Core.World.RoomStates.RoomStateChoice.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.World.DoorSetupRoom":
                    global::SuperMetroid.Core.World.DoorSetupRoom.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Botwoon.BotwoonWallMutation":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonWallMutation>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonWallMutation"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFadeLayer":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFadeLayer>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFadeLayer"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerLength":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerLength>(new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerLength"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Animals.DachoraSegment":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Animals.DachoraSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Animals.DachoraSegment"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Chozo.ChozoCarryPose":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Chozo.ChozoCarryPose>(new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoCarryPose"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.EnemyPickupKind":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyPickupKind>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyPickupKind"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugKind":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugKind>(new StateGraphName("SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugKind"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateAction":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateAction>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateAction"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawSegment":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawSegment>(new StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawSegment"), false);
                    return true;
                case "SuperMetroid.Core.Frontend.Intro.IntroEyeSegment":
                    __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroEyeSegment>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEyeSegment"), false);
                    return true;
                case "SuperMetroid.Core.Hud.GameplayMessageBoxPhase":
                    __registry.Enum<global::SuperMetroid.Core.Hud.GameplayMessageBoxPhase>(new StateGraphName("SuperMetroid.Core.Hud.GameplayMessageBoxPhase"), false);
                    return true;
                default:
                    return false;
            }
        }
        private static bool DeclaredIn80(string name, IStateGraphRegistry __registry)
        {
            switch (name)
            {
                case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyCollision":
                    global::SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyCollision.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.Artwork.InstalledMotherBrainGlassFrames":
                    global::SuperMetroid.Core.Bosses.MotherBrain.Artwork.InstalledMotherBrainGlassFrames.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathDependencies":
                    global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathDependencies.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassProjectileRequest":
                    global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassProjectileRequest.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveShape":
                    global::SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveShape.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Phantoon.PrePhantoonRoomBehavior":
                    global::SuperMetroid.Core.Bosses.Phantoon.PrePhantoonRoomBehavior.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Ridley.NorfairRidleyCombatDependencies":
                    global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyCombatDependencies.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Ridley.RidleyRestingTailAction":
                    global::SuperMetroid.Core.Bosses.Ridley.RidleyRestingTailAction.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Torizo.BombTorizoHandObjectDrawDefinitions":
                    global::SuperMetroid.Core.Bosses.Torizo.BombTorizoHandObjectDrawDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Torizo.TorizoCollisionDefinitions":
                    global::SuperMetroid.Core.Bosses.Torizo.TorizoCollisionDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Compatibility.PowerBombRadiusAfterKill":
                    global::SuperMetroid.Core.Compatibility.PowerBombRadiusAfterKill.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Earthquakes.EarthquakeShakeDefinitions":
                    global::SuperMetroid.Core.Earthquakes.EarthquakeShakeDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Animals.DachoraEchoEntity":
                    global::SuperMetroid.Core.Enemies.Animals.DachoraEchoEntity.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Atomic.AtomicEnemyState":
                    global::SuperMetroid.Core.Enemies.Atomic.AtomicEnemyState.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Crawlers.MultiviolaBehavior":
                    global::SuperMetroid.Core.Enemies.Crawlers.MultiviolaBehavior.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.NoobTube.NoobTubeDebrisMotionDefinitions":
                    global::SuperMetroid.Core.Enemies.NoobTube.NoobTubeDebrisMotionDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Platforms.PlatformSpawnSettings":
                    global::SuperMetroid.Core.Enemies.Platforms.PlatformSpawnSettings.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingColours":
                    global::SuperMetroid.Core.Frontend.Ending.EndingColours.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Intro.IntroRinkaLaunchWave":
                    global::SuperMetroid.Core.Frontend.Intro.IntroRinkaLaunchWave.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Map.Artwork.AreaMapPresentation":
                    global::SuperMetroid.Core.Frontend.Map.Artwork.AreaMapPresentation.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.CeresDestructionGameSequence":
                    global::SuperMetroid.Core.Frontend.CeresDestructionGameSequence.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Hud.Artwork.HudIconDefinitions":
                    global::SuperMetroid.Core.Hud.Artwork.HudIconDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rendering.XrayRoomBlendMode":
                    global::SuperMetroid.Core.Rendering.XrayRoomBlendMode.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDraws":
                    global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDraws.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.StationAccess":
                    global::SuperMetroid.Core.Rooms.RoomObjects.StationAccess.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.Scrolling.ScrollingSkyKeys":
                    global::SuperMetroid.Core.Rooms.Scrolling.ScrollingSkyKeys.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Projectiles.SamusShotFiring":
                    global::SuperMetroid.Core.Samus.Projectiles.SamusShotFiring.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Saves.SaveStationPersistenceRequest":
                    global::SuperMetroid.Core.Saves.SaveStationPersistenceRequest.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Assets.GameplayFadeSpares":
                    __registry.Enum<global::SuperMetroid.Core.Assets.GameplayFadeSpares>(new StateGraphName("SuperMetroid.Core.Assets.GameplayFadeSpares"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.Kraid.KraidRoomMutation":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidRoomMutation>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidRoomMutation"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.Ridley.RidleyFireballSegment":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.Ridley.RidleyFireballSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyFireballSegment"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Dragon.DragonPart":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Dragon.DragonPart>(new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonPart"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Elevator.ElevatorSegment":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Elevator.ElevatorSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Elevator.ElevatorSegment"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Flies.FlySegment":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Flies.FlySegment>(new StateGraphName("SuperMetroid.Core.Enemies.Flies.FlySegment"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Yard.YardSegment":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Yard.YardSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardSegment"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Zoa.ZoaSegment":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Zoa.ZoaSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Zoa.ZoaSegment"), false);
                    return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingExplosionDisplay":
                    __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.EndingExplosionDisplay>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingExplosionDisplay"), false);
                    return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameRun":
                    __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameRun>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameRun"), false);
                    return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw":
                    __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw"), false);
                    return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.StationDraw":
                    __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.StationDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationDraw"), false);
                    return true;
                case "SuperMetroid.Core.Samus.Artwork.SamusFullBodyCycleFamily":
                    __registry.Enum<global::SuperMetroid.Core.Samus.Artwork.SamusFullBodyCycleFamily>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusFullBodyCycleFamily"), false);
                    return true;
                case "SuperMetroid.Core.Samus.Projectiles.BombSpreadAdmission":
                    __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.BombSpreadAdmission>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.BombSpreadAdmission"), false);
                    return true;
                case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId":
                    __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId"), false);
                    return true;
                default:
                    return false;
            }
        }
    }
}
