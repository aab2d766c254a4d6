#nullable enable

namespace SuperMetroid.Core
{
    public static partial class GeneratedStateGraph
    {
        private static bool DeclaredIn41(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            switch (name)
            {
                case "SuperMetroid.Core.Bosses.Botwoon.BotwoonProjectileMotion":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonProjectileMotion>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonProjectileMotion"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttacks":
                    global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttacks.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassSegment":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassSegment>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassSegment"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.Ridley.NorfairRidleyDeath":
                    global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyDeath.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Compatibility.CameraFractionsKeptAcrossGames":
                    global::SuperMetroid.Core.Compatibility.CameraFractionsKeptAcrossGames.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Compatibility.KraidRandomRolls":
                    global::SuperMetroid.Core.Compatibility.KraidRandomRolls.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Alcoon.AlcoonFireballAnimations":
                    global::SuperMetroid.Core.Enemies.Alcoon.AlcoonFireballAnimations.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Animals.EtecoonSpawnSettings":
                    global::SuperMetroid.Core.Enemies.Animals.EtecoonSpawnSettings.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Beetom.BeetomBehavior":
                    global::SuperMetroid.Core.Enemies.Beetom.BeetomBehavior.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Boulder.BoulderMotionDefinitions":
                    global::SuperMetroid.Core.Enemies.Boulder.BoulderMotionDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Choot.ChootMotionDefinitions":
                    global::SuperMetroid.Core.Enemies.Choot.ChootMotionDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Corpses.SidehopperCorpseLayout":
                    global::SuperMetroid.Core.Enemies.Corpses.SidehopperCorpseLayout.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Crawlers.CrawlerSegment":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Crawlers.CrawlerSegment>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Crawlers.CrawlerSegment"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.EnemyCommonParticipation":
                    global::SuperMetroid.Core.Enemies.EnemyCommonParticipation.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.EnemyPowerBombContext":
                    global::SuperMetroid.Core.Enemies.EnemyPowerBombContext.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.EnemyVulnerabilityDefinitions":
                    global::SuperMetroid.Core.Enemies.EnemyVulnerabilityDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Evir.EvirBehavior":
                    global::SuperMetroid.Core.Enemies.Evir.EvirBehavior.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheBehavior":
                    global::SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheBehavior.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Grapple.GrappleBehavior":
                    global::SuperMetroid.Core.Enemies.Grapple.GrappleBehavior.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Gunship.GunshipMember":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Gunship.GunshipMember>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipMember"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Hoppers.HopperDecisions":
                    global::SuperMetroid.Core.Enemies.Hoppers.HopperDecisions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Kzan.KzanBehavior":
                    global::SuperMetroid.Core.Enemies.Kzan.KzanBehavior.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtlePartListingDefinitions":
                    global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtlePartListingDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Platforms.PlatformCue":
                    global::SuperMetroid.Core.Enemies.Platforms.PlatformCue.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Powamp.PowampContact":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampContact>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampContact"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Powamp.PowampMotionDefinitions":
                    global::SuperMetroid.Core.Enemies.Powamp.PowampMotionDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Projectiles.DownwardGateState":
                    global::SuperMetroid.Core.Enemies.Projectiles.DownwardGateState.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.PlacedRoomEnemyPopulationDefinition":
                    global::SuperMetroid.Core.Enemies.PlacedRoomEnemyPopulationDefinition.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingSceneAnimation":
                    __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.EndingSceneAnimation>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingSceneAnimation"), false);
                    return true;
                case "SuperMetroid.Core.Frontend.Intro.IntroRinkaLaunch":
                    global::SuperMetroid.Core.Frontend.Intro.IntroRinkaLaunch.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Map.MapScrollDirectionKeys":
                    global::SuperMetroid.Core.Frontend.Map.MapScrollDirectionKeys.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveTankPresentation":
                    global::SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveTankPresentation.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Pause.PausePageTransition":
                    global::SuperMetroid.Core.Frontend.Pause.PausePageTransition.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Fx.FirefleaFxDefinitions":
                    global::SuperMetroid.Core.Fx.FirefleaFxDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Fx.RoomEarthquake":
                    global::SuperMetroid.Core.Fx.RoomEarthquake.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Gameplay.NoRoomBackground":
                    global::SuperMetroid.Core.Gameplay.NoRoomBackground.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Hud.HudEnergyTankKeys":
                    global::SuperMetroid.Core.Hud.HudEnergyTankKeys.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Hud.HudIconShadeKeys":
                    global::SuperMetroid.Core.Hud.HudIconShadeKeys.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Progression.BlockStrike":
                    global::SuperMetroid.Core.Progression.BlockStrike.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Progression.SamusBeamFlags":
                    __registry.Enum<global::SuperMetroid.Core.Progression.SamusBeamFlags>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Progression.SamusBeamFlags"), true);
                    return true;
                case "SuperMetroid.Core.Rooms.LevelData.BombableReactions":
                    global::SuperMetroid.Core.Rooms.LevelData.BombableReactions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.LevelData.BombSpecialBlockReactions":
                    global::SuperMetroid.Core.Rooms.LevelData.BombSpecialBlockReactions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.BlockArrangementDefinitions":
                    global::SuperMetroid.Core.Rooms.RoomObjects.BlockArrangementDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Abilities.XrayBeginConditions":
                    global::SuperMetroid.Core.Samus.Abilities.XrayBeginConditions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Abilities.XrayRevealExtensions":
                    global::SuperMetroid.Core.Samus.Abilities.XrayRevealExtensions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Drawing.SamusPresentation":
                    global::SuperMetroid.Core.Samus.Drawing.SamusPresentation.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Poses.SamusAnimationLoopUnlessLowEnergy":
                    global::SuperMetroid.Core.Samus.Poses.SamusAnimationLoopUnlessLowEnergy.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Projectiles.BeamComboShotKind":
                    global::SuperMetroid.Core.Samus.Projectiles.BeamComboShotKind.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Projectiles.SamusBombKind":
                    __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusBombKind>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombKind"), false);
                    return true;
                case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionKeys":
                    global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionKeys.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegmentKeys":
                    global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegmentKeys.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Spatial.ImagePixels":
                    global::SuperMetroid.Core.Spatial.ImagePixels.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Spatial.RoomScreens":
                    global::SuperMetroid.Core.Spatial.RoomScreens.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.World.RoomStates.RoomStateSettings":
                    global::SuperMetroid.Core.World.RoomStates.RoomStateSettings.__StateRegister(__registry);
                    return true;
            }
            return false;
        }

        private static bool DeclaredIn42(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            switch (name)
            {
                case "SuperMetroid.Core.Bosses.Draygon.DraygonCannonTerrain":
                    global::SuperMetroid.Core.Bosses.Draygon.DraygonCannonTerrain.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Draygon.DraygonPhaseUpdate":
                    global::SuperMetroid.Core.Bosses.Draygon.DraygonPhaseUpdate.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Kraid.KraidGrowthPhase":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidGrowthPhase>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidGrowthPhase"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.Kraid.KraidSunkPhase":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidSunkPhase>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidSunkPhase"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAscent":
                    global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAscent.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRevivalPhase":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRevivalPhase>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRevivalPhase"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnBehavior":
                    global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnBehavior.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingDraws":
                    global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingDraws.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnStalkPlace":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnStalkPlace>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnStalkPlace"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Atomic.AtomicSegment":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Atomic.AtomicSegment>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Atomic.AtomicSegment"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.BossBodies.DissolvingBossBodyFrame":
                    global::SuperMetroid.Core.Enemies.BossBodies.DissolvingBossBodyFrame.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Bull.BullEntity":
                    global::SuperMetroid.Core.Enemies.Bull.BullEntity.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.EnemyProcessing":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyProcessing>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyProcessing"), true);
                    return true;
                case "SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperCueKind":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperCueKind>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperCueKind"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileEngine":
                    global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileEngine.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLasers":
                    global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLasers.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.CeresCinematics.CeresDepartureState":
                    global::SuperMetroid.Core.Frontend.CeresCinematics.CeresDepartureState.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingRewardDefinitions":
                    global::SuperMetroid.Core.Frontend.Ending.EndingRewardDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingShootingStar":
                    global::SuperMetroid.Core.Frontend.Ending.EndingShootingStar.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Intro.IntroEggParticleActors":
                    global::SuperMetroid.Core.Frontend.Intro.IntroEggParticleActors.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Intro.IntroNarrationPageOpening":
                    __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroNarrationPageOpening>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroNarrationPageOpening"), false);
                    return true;
                case "SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteColouring":
                    __registry.Enum<global::SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteColouring>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteColouring"), false);
                    return true;
                case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseSelectorPresentation":
                    global::SuperMetroid.Core.Frontend.Pause.Artwork.PauseSelectorPresentation.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframeSuit":
                    __registry.Enum<global::SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframeSuit>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframeSuit"), false);
                    return true;
                case "SuperMetroid.Core.Fx.ColourEffects.CrateriaLightningDefinitions":
                    global::SuperMetroid.Core.Fx.ColourEffects.CrateriaLightningDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Hud.GameplayMessageConfirmation":
                    __registry.Enum<global::SuperMetroid.Core.Hud.GameplayMessageConfirmation>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Hud.GameplayMessageConfirmation"), false);
                    return true;
                case "SuperMetroid.Core.Input.DemoInputRecordingId":
                    __registry.Enum<global::SuperMetroid.Core.Input.DemoInputRecordingId>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Input.DemoInputRecordingId"), false);
                    return true;
                case "SuperMetroid.Core.Rooms.Artwork.KraidBackdropAppearance":
                    global::SuperMetroid.Core.Rooms.Artwork.KraidBackdropAppearance.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.Doors.GreyDoorCondition":
                    __registry.Enum<global::SuperMetroid.Core.Rooms.Doors.GreyDoorCondition>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.Doors.GreyDoorCondition"), false);
                    return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.StationAccessObjectDefinition":
                    global::SuperMetroid.Core.Rooms.RoomObjects.StationAccessObjectDefinition.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.RoomCameraLeads":
                    global::SuperMetroid.Core.Rooms.RoomCameraLeads.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Abilities.CrystalFlashAmmoKind":
                    __registry.Enum<global::SuperMetroid.Core.Samus.Abilities.CrystalFlashAmmoKind>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Abilities.CrystalFlashAmmoKind"), false);
                    return true;
                case "SuperMetroid.Core.Samus.Grapple.GrappleConnectionDefinitions":
                    global::SuperMetroid.Core.Samus.Grapple.GrappleConnectionDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Movement.AerialBaseSpeedResult":
                    global::SuperMetroid.Core.Samus.Movement.AerialBaseSpeedResult.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Movement.KnockbackMovementResult":
                    global::SuperMetroid.Core.Samus.Movement.KnockbackMovementResult.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Movement.SamusSlopePhysics":
                    global::SuperMetroid.Core.Samus.Movement.SamusSlopePhysics.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Poses.SamusAnimationTransition":
                    global::SuperMetroid.Core.Samus.Poses.SamusAnimationTransition.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Poses.SamusPoseDefinitions":
                    global::SuperMetroid.Core.Samus.Poses.SamusPoseDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.SamusControl":
                    global::SuperMetroid.Core.Samus.SamusControl.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Spatial.AngularSpeed":
                    global::SuperMetroid.Core.Spatial.AngularSpeed.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.World.DoorCameraAlignmentState":
                    global::SuperMetroid.Core.World.DoorCameraAlignmentState.__StateRegister(__registry);
                    return true;
            }
            return false;
        }
    }
}
