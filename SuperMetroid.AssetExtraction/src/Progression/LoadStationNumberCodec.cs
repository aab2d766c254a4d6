using System.IO;
using System.Linq;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Progression;

/// <summary>
/// Spells the <see cref="LoadStation"/> catalogue's names as the numbers sources write them
/// under (the X-ray tables and the region views). Station names are the catalogue's; the
/// numbering is a region-group index, an extraction concern the values never carry.
/// </summary>
public static partial class LoadStationNumberCodec
{
    /// <summary>Load i in source number space, per station.</summary>
    private static readonly Dictionary<LoadStation, int> Numbers = new()
    {
        [LoadStationDefinitions.Gunship] = 0,
        [LoadStationDefinitions.CrateriaSave] = 1,
        [LoadStationDefinitions.ForgottenHighwayElevator] = 8,
        [LoadStationDefinitions.RedBrinstarElevator] = 9,
        [LoadStationDefinitions.BlueBrinstarElevator] = 10,
        [LoadStationDefinitions.GreenBrinstarElevator] = 11,
        [LoadStationDefinitions.StatuesElevator] = 12,
        [LoadStationDefinitions.ZebesArrival] = 18,
        [LoadStationDefinitions.BigPinkSave] = 0,
        [LoadStationDefinitions.GreenBrinstarSave] = 1,
        [LoadStationDefinitions.EtecoonSave] = 2,
        [LoadStationDefinitions.WarehouseSave] = 3,
        [LoadStationDefinitions.RedBrinstarSave] = 4,
        [LoadStationDefinitions.GreenBrinstarMainShaftElevator] = 8,
        [LoadStationDefinitions.MorphBallElevator] = 9,
        [LoadStationDefinitions.CaterpillarElevator] = 10,
        [LoadStationDefinitions.WarehouseEntranceElevator] = 11,
        [LoadStationDefinitions.PostCrocomireSave] = 0,
        [LoadStationDefinitions.BubbleMountainSave] = 1,
        [LoadStationDefinitions.FrogSave] = 2,
        [LoadStationDefinitions.CrocomireSave] = 3,
        [LoadStationDefinitions.LowerNorfairElevatorSave] = 4,
        [LoadStationDefinitions.LowerNorfairSave] = 5,
        [LoadStationDefinitions.BusinessCenterElevator] = 8,
        [LoadStationDefinitions.LowerNorfairElevator] = 9,
        [LoadStationDefinitions.MainHallElevator] = 10,
        [LoadStationDefinitions.WreckedShipSave] = 0,
        [LoadStationDefinitions.GlassTunnelSave] = 0,
        [LoadStationDefinitions.ForgottenHighwaySave] = 1,
        [LoadStationDefinitions.AqueductSave] = 2,
        [LoadStationDefinitions.DraygonSave] = 3,
        [LoadStationDefinitions.MaridiaElevator] = 8,
        [LoadStationDefinitions.MotherBrainSave] = 0,
        [LoadStationDefinitions.UpperTourianSave] = 1,
        [LoadStationDefinitions.TourianFirstElevator] = 8,
        [LoadStationDefinitions.CeresElevator] = 0,
    };

    /// <summary>
    /// Numbers restart within each area, so Gunship, BigPinkSave and CeresElevator all hold 0. A
    /// number names a station only together with its area, as Find and Decode pair them. Find
    /// indexes Numbers directly, so a catalogue station absent from the table throws
    /// KeyNotFoundException instead of being skipped. Two stations of one area sharing a number
    /// make SingleOrDefault throw.
    /// </summary>
    public static int Number(LoadStation station)
        => Numbers.TryGetValue(Ensure.NotNull(station), out var number)
            ? number
            : throw new ArgumentOutOfRangeException(nameof(station), station, "Not a load station.");

    /// <summary>The catalogue entry of one area's numbered station, or null when no station carries the number.</summary>
    public static LoadStation? Find(AreaId area, int number)
        => LoadStationDefinitions.All.SingleOrDefault(station => station.Area == area && Numbers[station] == number);

    /// <summary>Decodes one number as <paramref name="source"/> named it, rejecting numbers no station carries.</summary>
    public static LoadStation Decode(AreaId area, int number, string source)
        => Find(area, number)
            ?? throw new InvalidDataException($"{source} names {area} load station {number}, which is no load station.");
}
