using SuperMetroid.Core.Enemies;
using static SuperMetroid.AssetExtraction.Enemies.RoomEnemyGraphicsSetDefinitions;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Per-room Maridia enemy graphics sets.</summary>
internal static partial class MaridiaRoomEnemyGraphicsSetDefinitions
{
    /// <summary>
    /// One array holds the set for both PseudoPlasmaSpark and PlasmaSpark, so editing it changes
    /// both rooms. If those rooms ever need different enemies, give one of them its own Slot list
    /// rather than changing this array.
    /// </summary>
    private static readonly RoomEnemyGraphicsSetMember[] OwtchChootAndSkultera =
    [
        Slot(EnemyDefinitionId.Skultera, 3),
    ];

    /// <summary>
    /// Every call builds a fresh outer array, so callers can't share or alter each other's results;
    /// only the shared OwtchChootAndSkultera member array is reused. Rooms such as AqueductSave,
    /// ThePrecious and the save and refill rooms are listed with no Slot arguments, so they still
    /// get an entry, just with no enemy graphics. Some rooms give two enemies the same slot number.
    /// For example, BotwoonEnergyTank puts Geemer and SandGeemer both on 1, and WestCactusAlley
    /// puts TatoriZ and CacatacNSW both on 7. Nothing here merges or rejects such pairs. Slot
    /// numbers used in this area are 1, 2, 3 and 7.
    /// </summary>
    internal static RoomEnemyGraphicsSetMembers[] Build() =>
    [
        Room(MtEverest),
        Room(HalfieClimb),
        Room(WateringHole),
        Room(CrabShaft),
        Room(MaridiaElevator),
        Room(Colosseum),
        Room(AqueductSave),
        Room(ThePrecious),
        Room(BotwoonEnergyTank, Slot(EnemyDefinitionId.Zoomer, 1), Slot(EnemyDefinitionId.Cacatac, 2)),
        Room(DraygonSave),
        Room(MaridiaMissileRefill),
        Room(PlasmaBeachQuicksand),
        Room(BotwoonQuicksand),
        Room(Shaktool),
        Room(DraygonDefault),
        Room(Aqueduct),
        Room(RedFish, Slot(EnemyDefinitionId.Skultera, 1)),
        Room(Plasma),
        Room(SpaceJump),
        Room(Pants, Slot(EnemyDefinitionId.Zoomer, 2), Slot(EnemyDefinitionId.Fune, 2)),
        Room(GlassTunnelSave),
        Room(GlassTunnel, Slot(EnemyDefinitionId.Cacatac, 7)),
        Room(WestTunnel),
        Room(EastTunnel),
        Room(MamaTurtle, Slot(EnemyDefinitionId.Beetom, 1)),
        Room(CrabTunnel),
        Room(
            NorthwestMaridiaBug),
        Room(PseudoPlasmaSpark, OwtchChootAndSkultera),
        Room(WestSandHallTunnel),
        Room(PlasmaTutorial, Slot(EnemyDefinitionId.Zoomer, 1)),
        Room(
            ThreadTheNeedle,
            Slot(EnemyDefinitionId.Zoomer, 1)),
        Room(PlasmaSpark, OwtchChootAndSkultera),
        Room(
            Toilet,
            Slot(EnemyDefinitionId.Zoomer, 2)),
        Room(WestSandHall),
        Room(Oasis),
        Room(EastSandHall),
        Room(WestAqueductQuicksand),
        Room(EastAqueductQuicksand),
        Room(Butterfly, Slot(EnemyDefinitionId.Cacatac, 1)),
        Room(
            BotwoonHallway,
            Slot(EnemyDefinitionId.Zoomer, 2)),
        Room(EastPants, Slot(EnemyDefinitionId.Zoomer, 1), Slot(EnemyDefinitionId.Fune, 1)),
        Room(Springball),
        Room(BelowBotwoonEnergyTank, Slot(EnemyDefinitionId.Cacatac, 1)),
        Room(Kassiuz, Slot(EnemyDefinitionId.Zoomer, 2)),
        Room(ForgottenHighwaySave),
        Room(MaridiaEnergyRefill),
        Room(MaridiaMap),
        Room(CrabHole),
        Room(Botwoon),
        Room(MainStreet, Slot(EnemyDefinitionId.Skultera, 1)),
        Room(BugSandHole, Slot(EnemyDefinitionId.Cacatac, 7)),
        Room(EastSandHole),
        Room(WestSandHole),
        Room(WestCactusAlley, Slot(EnemyDefinitionId.Cacatac, 7)),
        Room(EastCactusAlley, Slot(EnemyDefinitionId.Cacatac, 1)),
        Room(FishTank, Slot(EnemyDefinitionId.Skultera, 1)),
    ];
}
