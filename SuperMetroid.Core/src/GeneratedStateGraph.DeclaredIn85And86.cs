using System;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    private static bool DeclaredIn85(string name, IStateGraphRegistry __registry)
    {
        switch (name)
        {
            case "SuperMetroid.Core.Areas.Tourian.MetroidRoomClearanceObject":
                global::SuperMetroid.Core.Areas.Tourian.MetroidRoomClearanceObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireRumbleDefinitions":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireRumbleDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonCannonDefinitions":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonCannonDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidAnimatedPartState":
                global::SuperMetroid.Core.Bosses.Kraid.KraidAnimatedPartState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEscapeDoorParticleSpawnRequest":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEscapeDoorParticleSpawnRequest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeath":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeath.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadEntity":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonBehaviorDependencies":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonBehaviorDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyTailLinkDefinition":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyTailLinkDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyWingDefinitions":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyWingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoCue":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.MotherBrainRandomRolls":
                global::SuperMetroid.Core.Compatibility.MotherBrainRandomRolls.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Boulder.BoulderStart":
                global::SuperMetroid.Core.Enemies.Boulder.BoulderStart.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoSlopeAccessRun":
                global::SuperMetroid.Core.Enemies.Chozo.ChozoSlopeAccessRun.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Fireflea.FirefleaFlight":
                global::SuperMetroid.Core.Enemies.Fireflea.FirefleaFlight.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdollitePartEntity":
                global::SuperMetroid.Core.Enemies.Magdollite.MagdollitePartEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Metaree.MetareeBehavior":
                global::SuperMetroid.Core.Enemies.Metaree.MetareeBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Platforms.PlatformsReactions":
                global::SuperMetroid.Core.Enemies.Platforms.PlatformsReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampMotion":
                global::SuperMetroid.Core.Enemies.Powamp.PowampMotion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotMoveStepDefinitions":
                global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotMoveStepDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyBombHitContext":
                global::SuperMetroid.Core.Enemies.EnemyBombHitContext.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyBreakableTerrain":
                global::SuperMetroid.Core.Enemies.EnemyBreakableTerrain.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.RoomEnemyFrame":
                global::SuperMetroid.Core.Enemies.RoomEnemyFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WeaponDamageFactor":
                global::SuperMetroid.Core.Enemies.WeaponDamageFactor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectRoomMapGraphics":
                global::SuperMetroid.Core.Frontend.FileSelect.FileSelectRoomMapGraphics.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectStationMarker":
                global::SuperMetroid.Core.Frontend.FileSelect.FileSelectStationMarker.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.Artwork.MapHighlightCycle":
                global::SuperMetroid.Core.Frontend.Map.Artwork.MapHighlightCycle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.Artwork.MapLandmarkPositions":
                global::SuperMetroid.Core.Frontend.Map.Artwork.MapLandmarkPositions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseSelectorLook":
                global::SuperMetroid.Core.Frontend.Pause.Artwork.PauseSelectorLook.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleBabyAnimation":
                global::SuperMetroid.Core.Frontend.Title.TitleBabyAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectAnimations":
                global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.HudAmmoDigitImage":
                global::SuperMetroid.Core.Hud.HudAmmoDigitImage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.HudMinimapCellImage":
                global::SuperMetroid.Core.Hud.HudMinimapCellImage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.OverlayPicture":
                global::SuperMetroid.Core.Rendering.OverlayPicture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Artwork.RoomLibraryBackgroundPicture":
                global::SuperMetroid.Core.Rooms.Artwork.RoomLibraryBackgroundPicture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.GrappleReactionKeys":
                global::SuperMetroid.Core.Rooms.LevelData.GrappleReactionKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.SlopeSpeedDefinitions":
                global::SuperMetroid.Core.Rooms.LevelData.SlopeSpeedDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.SpecialAirReactionKeys":
                global::SuperMetroid.Core.Rooms.LevelData.SpecialAirReactionKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKindJsonConverter":
                global::SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKindJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeObjectDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeObjectDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.DeathSequenceRunnerDependencies":
                global::SuperMetroid.Core.Runtime.DeathSequenceRunnerDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.SamusArmCannonPlacement":
                global::SuperMetroid.Core.Samus.Artwork.SamusArmCannonPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationPlaces":
                global::SuperMetroid.Core.Samus.Poses.SamusAnimationPlaces.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.BombJumpRise":
                global::SuperMetroid.Core.Samus.Projectiles.BombJumpRise.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ChargedShotGlow":
                global::SuperMetroid.Core.Samus.Projectiles.ChargedShotGlow.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.HyperBeamColourEffectState":
                global::SuperMetroid.Core.Samus.Projectiles.HyperBeamColourEffectState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SuperMissileDefinitions":
                global::SuperMetroid.Core.Samus.Projectiles.SuperMissileDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.SamusBombJump":
                global::SuperMetroid.Core.Samus.SamusBombJump.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.DoorDestinationLoad":
                global::SuperMetroid.Core.World.DoorDestinationLoad.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.EnemyRoomEffectsDependencies":
                global::SuperMetroid.Core.World.EnemyRoomEffectsDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.GameplayScreenLayers":
                global::SuperMetroid.Core.World.GameplayScreenLayers.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyAnimationSegmentKind":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyAnimationSegmentKind>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyAnimationSegmentKind", []), false);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.FakeKraidSpikeRow":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.FakeKraidSpikeRow>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.FakeKraidSpikeRow", []), false);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnBodySegment":
                __registry.Enum<global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnBodySegment>(new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnBodySegment", []), false);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SparkPicture":
                __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SparkPicture>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SparkPicture", []), false);
                return true;
            default:
                return false;
        }
    }

    private static bool DeclaredIn86(string name, IStateGraphRegistry __registry)
    {
        switch (name)
        {
            case "SuperMetroid.Core.Areas.Maridia.MaridiaElevatubeDefinitions":
                global::SuperMetroid.Core.Areas.Maridia.MaridiaElevatubeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.WreckedShip.WreckedShipTreadmillObject":
                global::SuperMetroid.Core.Areas.WreckedShip.WreckedShipTreadmillObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.SoundEffectPriorityEffectJsonConverter":
                global::SuperMetroid.Core.Audio.SoundEffectPriorityEffectJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonDeath":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonDeath.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonParts":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonParts.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonSwoopStep":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonSwoopStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidMovementChoice":
                global::SuperMetroid.Core.Bosses.Kraid.KraidMovementChoice.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidRoute":
                global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidRoute.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStage":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyGetawayDefinitions":
                global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyGetawayDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoDeathDefinitions":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoDeathDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.AbsentWaterSurfaceLine":
                global::SuperMetroid.Core.Compatibility.AbsentWaterSurfaceLine.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.FirstPlaceExplosionLeavesNoPickup":
                global::SuperMetroid.Core.Compatibility.FirstPlaceExplosionLeavesNoPickup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.LeftEdgeBombMissesFrameHitboxes":
                global::SuperMetroid.Core.Compatibility.LeftEdgeBombMissesFrameHitboxes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.SharedRandomState":
                global::SuperMetroid.Core.Compatibility.SharedRandomState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.TorizoGroundProbeFall":
                global::SuperMetroid.Core.Compatibility.TorizoGroundProbeFall.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimation":
                global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Fireflea.FirefleaFlightState":
                global::SuperMetroid.Core.Enemies.Fireflea.FirefleaFlightState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayAnimations":
                global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleMotionDefinitions":
                global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleMotionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeEnemyState":
                global::SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Polyp.PolypLaunchDefinitions":
                global::SuperMetroid.Core.Enemies.Polyp.PolypLaunchDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampWiggle":
                global::SuperMetroid.Core.Enemies.Powamp.PowampWiggle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Sbug.SbugMovementDefinitions":
                global::SuperMetroid.Core.Enemies.Sbug.SbugMovementDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WreckedShip.WreckedShipTreadmillBlockDefinitions":
                global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipTreadmillBlockDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingExplosionDisplayDefinitions":
                global::SuperMetroid.Core.Frontend.Ending.EndingExplosionDisplayDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowShapeKeys":
                global::SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowShapeKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Menus.MenuMissileAnimation":
                global::SuperMetroid.Core.Frontend.Menus.MenuMissileAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveTankFrame":
                global::SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveTankFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ShownColourEffectFrame":
                global::SuperMetroid.Core.Fx.ColourEffects.ShownColourEffectFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.FirefleaFxState":
                global::SuperMetroid.Core.Fx.FirefleaFxState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevel":
                global::SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevel.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformObjectDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformObjectDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Scrolling.ScrollExtension":
                global::SuperMetroid.Core.Rooms.Scrolling.ScrollExtension.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.GameplaySessionCarryover":
                global::SuperMetroid.Core.Runtime.GameplaySessionCarryover.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackOrbit":
                global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackOrbit.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Saves.SaveFileHistoryKeys":
                global::SuperMetroid.Core.Saves.SaveFileHistoryKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.CeresElevatorShaftMain":
                global::SuperMetroid.Core.World.CeresElevatorShaftMain.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidBodyAppearance":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidBodyAppearance>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidBodyAppearance", []), false);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidLintEmergence":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidLintEmergence>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidLintEmergence", []), false);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidPartSegment":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidPartSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidPartSegment", []), false);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileSegment>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileSegment", []), false);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMapNavigationPhase":
                __registry.Enum<global::SuperMetroid.Core.Frontend.FileSelect.FileSelectMapNavigationPhase>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.FileSelectMapNavigationPhase", []), false);
                return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusPresentationMode":
                __registry.Enum<global::SuperMetroid.Core.Samus.Drawing.SamusPresentationMode>(new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusPresentationMode", []), false);
                return true;
            default:
                return false;
        }

    }
}
