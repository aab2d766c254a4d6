/*
 * Creates each load station once, as a static get-only property grouped by the area it belongs to,
 * and collects them into two read-only lists. All enumerates the stations in declaration order,
 * and Usable is All without ZebesArrival. Static initializers run in textual order, so the lists,
 * declared after the stations, are filled with already-built instances; moving them above the
 * stations would fill them with nulls.
 */
namespace SuperMetroid.Core.Progression;

public static partial class LoadStationDefinitions
{
    /// <summary>
    /// Each name string equals its property name, so ToString on a station prints the same
    /// identifier used in code; the area groups below follow the same pattern.
    /// </summary>
    public static LoadStation Gunship { get; } = new("Gunship", AreaId.Crateria);
    public static LoadStation CrateriaSave { get; } = new("CrateriaSave", AreaId.Crateria);
    public static LoadStation ForgottenHighwayElevator { get; } = new("ForgottenHighwayElevator", AreaId.Crateria);
    public static LoadStation RedBrinstarElevator { get; } = new("RedBrinstarElevator", AreaId.Crateria);
    public static LoadStation BlueBrinstarElevator { get; } = new("BlueBrinstarElevator", AreaId.Crateria);
    public static LoadStation GreenBrinstarElevator { get; } = new("GreenBrinstarElevator", AreaId.Crateria);
    public static LoadStation StatuesElevator { get; } = new("StatuesElevator", AreaId.Crateria);
    /// <summary>
    /// ZebesArrival is kept in All but is the one station removed from Usable.
    /// </summary>
    public static LoadStation ZebesArrival { get; } = new("ZebesArrival", AreaId.Crateria);

    /// <summary>
    /// Brinstar and Norfair each have nine stations here, against eight for Crateria above.
    /// </summary>
    public static LoadStation BigPinkSave { get; } = new("BigPinkSave", AreaId.Brinstar);
    public static LoadStation GreenBrinstarSave { get; } = new("GreenBrinstarSave", AreaId.Brinstar);
    public static LoadStation EtecoonSave { get; } = new("EtecoonSave", AreaId.Brinstar);
    public static LoadStation WarehouseSave { get; } = new("WarehouseSave", AreaId.Brinstar);
    public static LoadStation RedBrinstarSave { get; } = new("RedBrinstarSave", AreaId.Brinstar);
    public static LoadStation GreenBrinstarMainShaftElevator { get; } = new("GreenBrinstarMainShaftElevator", AreaId.Brinstar);
    public static LoadStation MorphBallElevator { get; } = new("MorphBallElevator", AreaId.Brinstar);
    public static LoadStation CaterpillarElevator { get; } = new("CaterpillarElevator", AreaId.Brinstar);
    public static LoadStation WarehouseEntranceElevator { get; } = new("WarehouseEntranceElevator", AreaId.Brinstar);

    public static LoadStation PostCrocomireSave { get; } = new("PostCrocomireSave", AreaId.Norfair);
    public static LoadStation BubbleMountainSave { get; } = new("BubbleMountainSave", AreaId.Norfair);
    public static LoadStation FrogSave { get; } = new("FrogSave", AreaId.Norfair);
    public static LoadStation CrocomireSave { get; } = new("CrocomireSave", AreaId.Norfair);
    public static LoadStation LowerNorfairElevatorSave { get; } = new("LowerNorfairElevatorSave", AreaId.Norfair);
    public static LoadStation LowerNorfairSave { get; } = new("LowerNorfairSave", AreaId.Norfair);
    public static LoadStation BusinessCenterElevator { get; } = new("BusinessCenterElevator", AreaId.Norfair);
    public static LoadStation LowerNorfairElevator { get; } = new("LowerNorfairElevator", AreaId.Norfair);
    public static LoadStation MainHallElevator { get; } = new("MainHallElevator", AreaId.Norfair);

    /// <summary>
    /// Wrecked Ship has a single station, as does Ceres below.
    /// </summary>
    public static LoadStation WreckedShipSave { get; } = new("WreckedShipSave", AreaId.WreckedShip);

    /// <summary>
    /// Maridia has five stations and Tourian three.
    /// </summary>
    public static LoadStation GlassTunnelSave { get; } = new("GlassTunnelSave", AreaId.Maridia);
    public static LoadStation ForgottenHighwaySave { get; } = new("ForgottenHighwaySave", AreaId.Maridia);
    public static LoadStation AqueductSave { get; } = new("AqueductSave", AreaId.Maridia);
    public static LoadStation DraygonSave { get; } = new("DraygonSave", AreaId.Maridia);
    public static LoadStation MaridiaElevator { get; } = new("MaridiaElevator", AreaId.Maridia);

    public static LoadStation MotherBrainSave { get; } = new("MotherBrainSave", AreaId.Tourian);
    public static LoadStation UpperTourianSave { get; } = new("UpperTourianSave", AreaId.Tourian);
    public static LoadStation TourianFirstElevator { get; } = new("TourianFirstElevator", AreaId.Tourian);

    public static LoadStation CeresElevator { get; } = new("CeresElevator", AreaId.Ceres);

    /// <summary>
    /// All is maintained by hand: a new property above is not picked up unless it is also listed
    /// here, and nothing checks for omissions or duplicates. It currently holds 36 entries,
    /// matching the 36 properties, in the same order.
    /// </summary>
    public static IReadOnlyList<LoadStation> All { get; } =
    [
        Gunship,
        CrateriaSave,
        ForgottenHighwayElevator,
        RedBrinstarElevator,
        BlueBrinstarElevator,
        GreenBrinstarElevator,
        StatuesElevator,
        ZebesArrival,
        BigPinkSave,
        GreenBrinstarSave,
        EtecoonSave,
        WarehouseSave,
        RedBrinstarSave,
        GreenBrinstarMainShaftElevator,
        MorphBallElevator,
        CaterpillarElevator,
        WarehouseEntranceElevator,
        PostCrocomireSave,
        BubbleMountainSave,
        FrogSave,
        CrocomireSave,
        LowerNorfairElevatorSave,
        LowerNorfairSave,
        BusinessCenterElevator,
        LowerNorfairElevator,
        MainHallElevator,
        WreckedShipSave,
        GlassTunnelSave,
        ForgottenHighwaySave,
        AqueductSave,
        DraygonSave,
        MaridiaElevator,
        MotherBrainSave,
        UpperTourianSave,
        TourianFirstElevator,
        CeresElevator
    ];

    /// <summary>
    /// Except removes ZebesArrival and also collapses any repeated entries, since it yields
    /// distinct elements, and the spread copies the result into a fixed collection built once at
    /// type initialization; with the current 36 unique stations this gives 35.
    /// </summary>
    public static IReadOnlyList<LoadStation> Usable { get; } = [.. All.Except([
            ZebesArrival
        ])];
}
