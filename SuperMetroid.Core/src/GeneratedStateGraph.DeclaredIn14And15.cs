#nullable disable
#pragma warning disable CS1591
namespace SuperMetroid.Core
{
    public static partial class GeneratedStateGraph
    {
        private static bool DeclaredIn14(string name, IStateGraphRegistry __registry)
        {
            switch (name)
            {
                case "SuperMetroid.Core.Areas.Ceres.Artwork.CeresEscapeWarningPicture": SuperMetroid.Core.Areas.Ceres.Artwork.CeresEscapeWarningPicture.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathExplosionRequest": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathExplosionRequest.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowAttackPhases": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowAttackPhases.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretDirectionDefinition": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretDirectionDefinition.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerSchedule": SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerSchedule.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyFightDefinitions": SuperMetroid.Core.Bosses.Ridley.CeresRidleyFightDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCollisionDefinitions": SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCollisionDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnEmitter": SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnEmitter.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Torizo.TorizoArtworkLooks": SuperMetroid.Core.Bosses.Torizo.TorizoArtworkLooks.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Compatibility.YappingMawBendChain": SuperMetroid.Core.Compatibility.YappingMawBendChain.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Animals.DachoraTimingDefinitions": SuperMetroid.Core.Enemies.Animals.DachoraTimingDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Animals.EscapeEtecoonSpawnSettings": SuperMetroid.Core.Enemies.Animals.EscapeEtecoonSpawnSettings.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Corpses.CorpseRotSchedule": SuperMetroid.Core.Enemies.Corpses.CorpseRotSchedule.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Fireflea.FirefleaEnemyState": SuperMetroid.Core.Enemies.Fireflea.FirefleaEnemyState.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.KiHunters.KiHunterWingState": SuperMetroid.Core.Enemies.KiHunters.KiHunterWingState.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleDefinitions": SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Polyp.PolypEnemyState": SuperMetroid.Core.Enemies.Polyp.PolypEnemyState.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Skree.SkreeMetareeCues": SuperMetroid.Core.Enemies.Skree.SkreeMetareeCues.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Yard.YardVelocityDefinitions": SuperMetroid.Core.Enemies.Yard.YardVelocityDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.EnemyCollisionComponent": SuperMetroid.Core.Enemies.EnemyCollisionComponent.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.EnemyOccupant": SuperMetroid.Core.Enemies.EnemyOccupant.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingPostCreditsText": SuperMetroid.Core.Frontend.Ending.EndingPostCreditsText.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingRewardStartDefinitions": SuperMetroid.Core.Frontend.Ending.EndingRewardStartDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingSceneAnimations": SuperMetroid.Core.Frontend.Ending.EndingSceneAnimations.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Intro.IntroCadenceDefinitions": SuperMetroid.Core.Frontend.Intro.IntroCadenceDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Pause.PauseCadenceDefinitions": SuperMetroid.Core.Frontend.Pause.PauseCadenceDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.SelectedGameStart": SuperMetroid.Core.Frontend.SelectedGameStart.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Gameplay.AmmoLoanGuard": SuperMetroid.Core.Gameplay.AmmoLoanGuard.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Progression.AreaDefinition": SuperMetroid.Core.Progression.AreaDefinition.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rendering.ConeEdgeDirection": SuperMetroid.Core.Rendering.ConeEdgeDirection.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rooms.Doors.EyeDoorDraws": SuperMetroid.Core.Rooms.Doors.EyeDoorDraws.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformDraws": SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformDraws.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Artwork.SamusOverlaySheetDefinitions": SuperMetroid.Core.Samus.Artwork.SamusOverlaySheetDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailAnimations": SuperMetroid.Core.Samus.Projectiles.ProjectileTrailAnimations.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.World.RoomStates.TourianRoomEnemyPopulationDefinitions": SuperMetroid.Core.World.RoomStates.TourianRoomEnemyPopulationDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.World.ScrollingSkyMain": SuperMetroid.Core.World.ScrollingSkyMain.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyHitArea":
                    __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyHitArea>(new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyHitArea", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSpawnerMotion":
                    __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSpawnerMotion>(new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSpawnerMotion", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Bosses.Torizo.TorizoProjectileCueKind":
                    __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoProjectileCueKind>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoProjectileCueKind", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Enemies.EyeDoor.EyeDoorProjectileMotion":
                    __registry.Enum<SuperMetroid.Core.Enemies.EyeDoor.EyeDoorProjectileMotion>(new StateGraphName("SuperMetroid.Core.Enemies.EyeDoor.EyeDoorProjectileMotion", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Projectiles.DustExplosionAnimation":
                    __registry.Enum<SuperMetroid.Core.Enemies.Projectiles.DustExplosionAnimation>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.DustExplosionAnimation", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Puyo.PuyoSegment":
                    __registry.Enum<SuperMetroid.Core.Enemies.Puyo.PuyoSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoSegment", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Frontend.CeresCinematics.CeresCue":
                    __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresCue>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresCue", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingStarsMotion":
                    __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingStarsMotion>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingStarsMotion", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Frontend.FileSelect.FileSelectDataMode":
                    __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileSelectDataMode>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.FileSelectDataMode", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Progression.AreaId":
                    __registry.Enum<SuperMetroid.Core.Progression.AreaId>(new StateGraphName("SuperMetroid.Core.Progression.AreaId", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleDraw":
                    __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.CollectibleDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectibleDraw", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Spatial.CompassDirection":
                    __registry.Enum<SuperMetroid.Core.Spatial.CompassDirection>(new StateGraphName("SuperMetroid.Core.Spatial.CompassDirection", System.Array.Empty<System.Type>()), false);
                    return true;
                default: return false;
            }
        }

        private static bool DeclaredIn15(string name, IStateGraphRegistry __registry)
        {
            switch (name)
            {
                case "SuperMetroid.Core.Areas.Tourian.TourianSpriteStatueEyeLooks": SuperMetroid.Core.Areas.Tourian.TourianSpriteStatueEyeLooks.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Botwoon.BotwoonPathDefinitions": SuperMetroid.Core.Bosses.Botwoon.BotwoonPathDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Crocomire.CrocomireEncounterAccess": SuperMetroid.Core.Bosses.Crocomire.CrocomireEncounterAccess.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Kraid.KraidFootEntity": SuperMetroid.Core.Bosses.Kraid.KraidFootEntity.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyHealthBandDefinitions": SuperMetroid.Core.Bosses.Ridley.CeresRidleyHealthBandDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Ridley.NorfairRidleyMotionDefinitions": SuperMetroid.Core.Bosses.Ridley.NorfairRidleyMotionDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeBehavior": SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeBehavior.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Compatibility.MamaTurtleWallReversal": SuperMetroid.Core.Compatibility.MamaTurtleWallReversal.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Compatibility.RandomSpeed": SuperMetroid.Core.Compatibility.RandomSpeed.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Animals.DachoraEnemyState": SuperMetroid.Core.Enemies.Animals.DachoraEnemyState.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Corpses.DeadSidehopperBehavior": SuperMetroid.Core.Enemies.Corpses.DeadSidehopperBehavior.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Corpses.DeadTorizoCorpseDefinitions": SuperMetroid.Core.Enemies.Corpses.DeadTorizoCorpseDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimations": SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimations.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamCast": SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamCast.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.PipeBugs.PipeBugsBehavior": SuperMetroid.Core.Enemies.PipeBugs.PipeBugsBehavior.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.WreckedShip.SamusMotion": SuperMetroid.Core.Enemies.WreckedShip.SamusMotion.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Yard.YardSpawnSettings": SuperMetroid.Core.Enemies.Yard.YardSpawnSettings.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.EnemyDeathsAndDrops": SuperMetroid.Core.Enemies.EnemyDeathsAndDrops.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.PseudoScrewCharge": SuperMetroid.Core.Enemies.PseudoScrewCharge.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.CeresCinematics.CeresFlightActors": SuperMetroid.Core.Frontend.CeresCinematics.CeresFlightActors.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingItemPercentageDropScene": SuperMetroid.Core.Frontend.Ending.EndingItemPercentageDropScene.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingStage": SuperMetroid.Core.Frontend.Ending.EndingStage.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingTypewriterTyping": SuperMetroid.Core.Frontend.Ending.EndingTypewriterTyping.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowShades": SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowShades.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.FileSelect.FileSelectFieldDefinitions": SuperMetroid.Core.Frontend.FileSelect.FileSelectFieldDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Intro.IntroRinkaSystem": SuperMetroid.Core.Frontend.Intro.IntroRinkaSystem.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rendering.GridPicture": SuperMetroid.Core.Rendering.GridPicture.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rendering.ScreenTintLayer": SuperMetroid.Core.Rendering.ScreenTintLayer.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rooms.Doors.EyeDoorShotDefinitions": SuperMetroid.Core.Rooms.Doors.EyeDoorShotDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Artwork.ChargeFlarePlacement": SuperMetroid.Core.Samus.Artwork.ChargeFlarePlacement.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Movement.SamusMovementDefinitions": SuperMetroid.Core.Samus.Movement.SamusMovementDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Movement.ScrollBoundaryCamera": SuperMetroid.Core.Samus.Movement.ScrollBoundaryCamera.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Projectiles.PowerBombOvalPlay": SuperMetroid.Core.Samus.Projectiles.PowerBombOvalPlay.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.SamusInputSnapshot": SuperMetroid.Core.Samus.SamusInputSnapshot.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.SamusRoomView": SuperMetroid.Core.Samus.SamusRoomView.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.World.RoomStates.RoomTurningFloors": SuperMetroid.Core.World.RoomStates.RoomTurningFloors.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.World.RoomObjectFramePhase": SuperMetroid.Core.World.RoomObjectFramePhase.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.ElapsedUpdates": ElapsedUpdates.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.StateGraphCatalogMember": StateGraphCatalogMember.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Assets.GradualFadeDirection":
                    __registry.Enum<SuperMetroid.Core.Assets.GradualFadeDirection>(new StateGraphName("SuperMetroid.Core.Assets.GradualFadeDirection", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Bosses.Crocomire.CrocomireMeltRows":
                    __registry.Enum<SuperMetroid.Core.Bosses.Crocomire.CrocomireMeltRows>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireMeltRows", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Crawlers.MultiviolaSegment":
                    __registry.Enum<SuperMetroid.Core.Enemies.Crawlers.MultiviolaSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Crawlers.MultiviolaSegment", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Hibashi.HibashiStepWidth":
                    __registry.Enum<SuperMetroid.Core.Enemies.Hibashi.HibashiStepWidth>(new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiStepWidth", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionOutcome":
                    __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionOutcome>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionOutcome", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingFloorShot":
                    __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingFloorShot>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingFloorShot", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingTypewriterCue":
                    __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingTypewriterCue>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingTypewriterCue", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Progression.SamusBeamEcho":
                    __registry.Enum<SuperMetroid.Core.Progression.SamusBeamEcho>(new StateGraphName("SuperMetroid.Core.Progression.SamusBeamEcho", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Samus.Movement.SamusCollisionDirection":
                    __registry.Enum<SuperMetroid.Core.Samus.Movement.SamusCollisionDirection>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusCollisionDirection", System.Array.Empty<System.Type>()), false);
                    return true;
                case "SuperMetroid.Core.Samus.Poses.SamusAnimationPlaceName":
                    __registry.Enum<SuperMetroid.Core.Samus.Poses.SamusAnimationPlaceName>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusAnimationPlaceName", System.Array.Empty<System.Type>()), false);
                    return true;
                default: return false;
            }
        }
    }
}
