namespace SuperMetroid.AssetExtraction.Rooms;

using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>One asset key per stage the station displays draw.</summary>
internal static partial class StationDrawKeys
{
    /// <summary>
    /// Covers the same twenty stages as StationFrameDefinitions.Frames. Retracted, Extended and
    /// Tourian map to dim, lit and bright. A repeated stage in this initializer overwrites the
    /// earlier key without error.
    /// </summary>
    internal static InstalledKeys<StationDraw> Installed { get; } = new(new Dictionary<StationDraw, string>
    {
        [StationDraw.MapDim] = "map-dim",
        [StationDraw.MapLit] = "map-lit",
        [StationDraw.MapBright] = "map-bright",
        [StationDraw.EnergyDim] = "energy-dim",
        [StationDraw.EnergyLit] = "energy-lit",
        [StationDraw.EnergyBright] = "energy-bright",
        [StationDraw.MissileDim] = "missile-dim",
        [StationDraw.MissileLit] = "missile-lit",
        [StationDraw.MissileBright] = "missile-bright",
        [StationDraw.SaveIdle] = "save-idle",
        [StationDraw.SaveLit] = "save-lit",
        [StationDraw.SaveDark] = "save-dark",
        [StationDraw.MapRightRetracted] = "map-right-retracted",
        [StationDraw.MapRightExtended] = "map-right-extended",
        [StationDraw.MapLeftRetracted] = "map-left-retracted",
        [StationDraw.MapLeftExtended] = "map-left-extended",
        [StationDraw.ResourceRightRetracted] = "resource-right-retracted",
        [StationDraw.ResourceRightExtended] = "resource-right-extended",
        [StationDraw.ResourceLeftRetracted] = "resource-left-retracted",
        [StationDraw.ResourceLeftExtended] = "resource-left-extended",
        [StationDraw.AnimalsSave2] = "animals-save2",
        [StationDraw.AnimalsSecrity] = "animals-secrity",
        [StationDraw.BombAftershockTutorial] = "bomb-aftershock-tutorial",
        [StationDraw.BombAftershockTutorial12] = "bomb-aftershock-tutorial12",
        [StationDraw.BombAftershockTutorial17] = "bomb-aftershock-tutorial17",
        [StationDraw.BombAftershockTutorial18] = "bomb-aftershock-tutorial18",
        [StationDraw.BombAftershockTutorial19] = "bomb-aftershock-tutorial19",
        [StationDraw.BombStation] = "bomb-station",
        [StationDraw.Brinstar55] = "brinstar55",
        [StationDraw.Brinstar56] = "brinstar56",
        [StationDraw.ChargeStation] = "charge-station",
        [StationDraw.CrateriaBomb] = "crateria-bomb",
        [StationDraw.CrateriaKuktas] = "crateria-kuktas",
        [StationDraw.CrateriaSuper] = "crateria-super",
        [StationDraw.CrateriaTank] = "crateria-tank",
        [StationDraw.CrateriaTube] = "crateria-tube",
        [StationDraw.DashTutorial] = "dash-tutorial",
        [StationDraw.EnergyRefillStation] = "energy-refill-station",
        [StationDraw.GrappleTutorial] = "grapple-tutorial",
        [StationDraw.MapStation] = "map-station",
        [StationDraw.MaridiaMap] = "maridia-map",
        [StationDraw.MaridiaObject] = "maridia-object",
        [StationDraw.MaridiaReserve] = "maridia-reserve",
        [StationDraw.MissileRefillStation] = "missile-refill-station",
        [StationDraw.MissileStation] = "missile-station",
        [StationDraw.Save] = "save",
        [StationDraw.SaveStation] = "save-station",
        [StationDraw.SaveStationOpen] = "save-station-open",
        [StationDraw.SpecialPowerTutorialCurrent] = "special-power-tutorial-current",
        [StationDraw.SpecialPowerTutorialFuture] = "special-power-tutorial-future",
        [StationDraw.SpecialPowerTutorialPrior] = "special-power-tutorial-prior",
        [StationDraw.StartFallTutorial] = "start-fall-tutorial",
        [StationDraw.TechnicalWarningTutorial] = "technical-warning-tutorial",
        [StationDraw.WallJumpTutorial] = "wall-jump-tutorial",
        [StationDraw.WestETank] = "west-e-tank",
        [StationDraw.WestSDeposit] = "west-s-deposit",
        [StationDraw.WestSReload] = "west-s-reload",
        [StationDraw.WreckedShipMap] = "wrecked-ship-map",
        [StationDraw.WreckedShipMissile] = "wrecked-ship-missile",
        [StationDraw.WreckedShipPowerBomb] = "wrecked-ship-power-bomb",
    });
}
