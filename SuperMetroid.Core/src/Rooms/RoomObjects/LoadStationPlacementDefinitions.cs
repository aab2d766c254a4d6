/*
 * Builds, once, a static read-only map from each listed LoadStation to its LoadStationPlacement.
 * Each row pairs a door taken from one region's door definitions (Crateria, Brinstar, Norfair,
 * Maridia, Wrecked Ship, Tourian or Ceres) with two Position16<RoomPixels> values.
 * LoadStationPlacements.Placement is the reader: it looks a station up here with TryGetValue and
 * throws for a station with no row. Row order does not affect lookups. The rows use the indexer
 * initializer form, which assigns through the Dictionary indexer, so a repeated station key would
 * silently replace the earlier row instead of throwing.
 */
using System.Collections.Generic;

using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Placement table for the save point and elevator load stations: the door each is entered through
/// and two room-pixel positions. A station missing from this table has no placement, and
/// LoadStationPlacements.Placement throws for it.
/// </summary>
internal static partial class LoadStationPlacementDefinitions
{
    /// <summary>
    /// Filled when the class's static initializer first runs, so every LoadStationDefinitions and
    /// door definition it reads must already be usable at that point. In every row, the first
    /// position's coordinates are multiples of 256, and the second position is larger on both axes.
    /// The second position minus the first is always 96 or 128 on x, while the y difference varies.
    /// For example, CrateriaSave gives (96, 0) to (96, 152) minus (0, 0), so the difference is (96,
    /// 152). MaridiaElevator gives (128, 680) minus (0, 512), which is (128, 168). Gunship gives
    /// (1152, 1088) minus (1024, 1024), which is (128, 64).
    /// </summary>
    internal static IReadOnlyDictionary<LoadStation, LoadStationPlacement> ByStation { get; }
        = new Dictionary<LoadStation, LoadStationPlacement>
        {
            [LoadStationDefinitions.Gunship] = new(
                CrateriaDoorDefinitions.ParlorToLandingSite,
                new Position16<RoomPixels>(1024, 1024),
                new Position16<RoomPixels>(1152, 1088)),
            [LoadStationDefinitions.CrateriaSave] = new(
                CrateriaDoorDefinitions.ParlorToCrateriaSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(96, 152)),
            [LoadStationDefinitions.ForgottenHighwayElevator] = new(
                CrateriaDoorDefinitions.ForgottenHighwayElbowToForgottenHighwayElevator,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 168)),
            [LoadStationDefinitions.RedBrinstarElevator] = new(
                CrateriaDoorDefinitions.CrateriaKihunterToRedBrinstarElevator,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 168)),
            [LoadStationDefinitions.BlueBrinstarElevator] = new(
                CrateriaDoorDefinitions.PitToElevatorToBlueBrinstar,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 136)),
            [LoadStationDefinitions.GreenBrinstarElevator] = new(
                CrateriaDoorDefinitions.LowerMushroomsToGreenBrinstarElevator,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 136)),
            [LoadStationDefinitions.StatuesElevator] = new(
                CrateriaDoorDefinitions.StatuesHallwayToStatues,
                new Position16<RoomPixels>(0, 256),
                new Position16<RoomPixels>(128, 408)),
            [LoadStationDefinitions.ZebesArrival] = new(
                CrateriaDoorDefinitions.LandingSiteLandingCutscene,
                new Position16<RoomPixels>(1024, 0),
                new Position16<RoomPixels>(1152, 128)),
            [LoadStationDefinitions.BigPinkSave] = new(
                BrinstarDoorDefinitions.BigPinkToBigPinkSaveRoom,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(96, 152)),
            [LoadStationDefinitions.GreenBrinstarSave] = new(
                BrinstarDoorDefinitions.GreenBrinstarMainShaftToGreenBrinstarSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(96, 152)),
            [LoadStationDefinitions.EtecoonSave] = new(
                BrinstarDoorDefinitions.EtecoonEnergyTankToEtecoonSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(96, 152)),
            [LoadStationDefinitions.WarehouseSave] = new(
                BrinstarDoorDefinitions.WarehouseKihunterToWarehouseSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 152)),
            [LoadStationDefinitions.RedBrinstarSave] = new(
                BrinstarDoorDefinitions.CaterpillarToRedBrinstarSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 152)),
            [LoadStationDefinitions.GreenBrinstarMainShaftElevator] = new(
                BrinstarDoorDefinitions.BrinstarPreMapToGreenBrinstarMainShaft,
                new Position16<RoomPixels>(0, 512),
                new Position16<RoomPixels>(128, 680)),
            [LoadStationDefinitions.MorphBallElevator] = new(
                BrinstarDoorDefinitions.GreenHillZoneToMorphBall,
                new Position16<RoomPixels>(1280, 512),
                new Position16<RoomPixels>(1408, 680)),
            [LoadStationDefinitions.CaterpillarElevator] = new(
                BrinstarDoorDefinitions.HellwayToCaterpillar,
                new Position16<RoomPixels>(0, 512),
                new Position16<RoomPixels>(128, 680)),
            [LoadStationDefinitions.WarehouseEntranceElevator] = new(
                MaridiaDoorDefinitions.EastTunnelToWarehouseEntrance,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 136)),
            [LoadStationDefinitions.PostCrocomireSave] = new(
                NorfairDoorDefinitions.PostCrocomireFarmingToPostCrocomireSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 152)),
            [LoadStationDefinitions.BubbleMountainSave] = new(
                NorfairDoorDefinitions.BubbleMountainToBubbleMountainSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(96, 152)),
            [LoadStationDefinitions.FrogSave] = new(
                NorfairDoorDefinitions.FrogSpeedwayToFrogSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 152)),
            [LoadStationDefinitions.CrocomireSave] = new(
                NorfairDoorDefinitions.CrocomireSpeedwayToCrocomireSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 152)),
            [LoadStationDefinitions.LowerNorfairElevatorSave] = new(
                NorfairDoorDefinitions.LowerNorfairElevatorToLowerNorfairElevatorSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(96, 152)),
            [LoadStationDefinitions.LowerNorfairSave] = new(
                NorfairDoorDefinitions.RedKihunterShaftToLowerNorfairSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 152)),
            [LoadStationDefinitions.BusinessCenterElevator] = new(
                NorfairDoorDefinitions.CathedralEntranceToBusinessCenter,
                new Position16<RoomPixels>(0, 512),
                new Position16<RoomPixels>(128, 680)),
            [LoadStationDefinitions.LowerNorfairElevator] = new(
                NorfairDoorDefinitions.LavaDiveToLowerNorfairElevator,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 136)),
            [LoadStationDefinitions.MainHallElevator] = new(
                NorfairDoorDefinitions.AcidStatueToMainHall,
                new Position16<RoomPixels>(1024, 512),
                new Position16<RoomPixels>(1152, 648)),
            [LoadStationDefinitions.WreckedShipSave] = new(
                WreckedShipDoorDefinitions.WreckedShipMainShaftToWreckedShipSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 152)),
            [LoadStationDefinitions.GlassTunnelSave] = new(
                MaridiaDoorDefinitions.GlassTunnelToGlassTunnelSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 152)),
            [LoadStationDefinitions.ForgottenHighwaySave] = new(
                MaridiaDoorDefinitions.MaridiaElevatorToForgottenHighwaySave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 152)),
            [LoadStationDefinitions.AqueductSave] = new(
                MaridiaDoorDefinitions.AqueductToAqueductSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(96, 152)),
            [LoadStationDefinitions.DraygonSave] = new(
                MaridiaDoorDefinitions.ColosseumToDraygonSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 152)),
            [LoadStationDefinitions.MaridiaElevator] = new(
                MaridiaDoorDefinitions.ThreadTheNeedleToMaridiaElevator,
                new Position16<RoomPixels>(0, 512),
                new Position16<RoomPixels>(128, 680)),
            [LoadStationDefinitions.MotherBrainSave] = new(
                TourianDoorDefinitions.RinkaShaftToMotherBrainSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(96, 152)),
            [LoadStationDefinitions.UpperTourianSave] = new(
                TourianDoorDefinitions.TourianFirstToUpperTourianSave,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 152)),
            [LoadStationDefinitions.TourianFirstElevator] = new(
                TourianDoorDefinitions.Metroids1ToTourianFirst,
                new Position16<RoomPixels>(0, 512),
                new Position16<RoomPixels>(128, 680)),
            [LoadStationDefinitions.CeresElevator] = new(
                CeresDoorDefinitions.FallingTileToCeresElevator,
                new Position16<RoomPixels>(0, 0),
                new Position16<RoomPixels>(128, 72))
        };
}
