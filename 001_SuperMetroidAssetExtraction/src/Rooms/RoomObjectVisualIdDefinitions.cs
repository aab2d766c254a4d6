using static global::SuperMetroid.Core.Ensure;

using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Installed ROM room-defined object definitions: the published order of the station draws.
/// </summary>
internal static partial class RoomObjectVisualIdDefinitions
{
    /// <summary>
    /// Each draw's index here is its place in the published order. Inserting, removing or moving an
    /// entry shifts every later draw.
    /// </summary>
    internal static readonly StationDraw[] StationPublishedOrder =
    [
        StationDraw.ChargeStation,
        StationDraw.TechnicalWarningTutorial,
        StationDraw.SpecialPowerTutorialFuture,
        StationDraw.MissileStation,
        StationDraw.SpecialPowerTutorialPrior,
        StationDraw.BombAftershockTutorial,
        StationDraw.BombStation,
        StationDraw.SpecialPowerTutorialCurrent,
        StationDraw.BombAftershockTutorial12,
        StationDraw.BombAftershockTutorial17,
        StationDraw.BombAftershockTutorial18,
        StationDraw.BombAftershockTutorial19,
        StationDraw.WallJumpTutorial,
        StationDraw.StartFallTutorial,
        StationDraw.DashTutorial,
        StationDraw.GrappleTutorial,
        StationDraw.SaveStation,
        StationDraw.MissileRefillStation,
        StationDraw.EnergyRefillStation,
        StationDraw.MapStation,
    ];
}
