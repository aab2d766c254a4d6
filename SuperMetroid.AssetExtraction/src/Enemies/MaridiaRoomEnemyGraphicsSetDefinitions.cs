/*
 * Builds a table that maps each Maridia room to the enemy definitions that make up its graphics
 * set. Each enemy is paired with a small number through Slot. Each room constant, together with
 * those pairs, goes through Room, and both helpers come from RoomEnemyGraphicsSetDefinitions
 * through the static import. Build collects one Room result per listed room. Rooms called with no
 * slots, such as saves, refills and the map room, still get an entry with an empty member list.
 * One member list is kept in a static field so that two rooms can use it instead of writing the
 * same entries twice.
 */
using SuperMetroid.Core.Enemies;
using static SuperMetroid.AssetExtraction.Enemies.RoomEnemyGraphicsSetDefinitions;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Per-room Maridia enemy graphics sets.</summary>
internal static partial class MaridiaRoomEnemyGraphicsSetDefinitions
{
    /// <summary>
    /// Shared member list passed to Room for both PseudoPlasmaSpark and PlasmaSpark, so an edit
    /// here changes both rooms at once. The field is initialized before Build can run, because
    /// static readonly fields are set when the class is first used. Both rooms receive the same
    /// array instance. If one of those rooms needs a different list, give it its own Slot calls
    /// rather than editing this array.
    /// </summary>
    private static readonly RoomEnemyGraphicsSetMember[] OwtchChootAndSkultera =
    [
        Slot(EnemyDefinitionId.CoreXForce, 1),
        Slot(EnemyDefinitionId.LavaQuakeRock, 2),
        Slot(EnemyDefinitionId.Skultera, 3),
    ];

    /// <summary>
    /// Returns one entry per room, in the order written, and makes a new outer array on every call
    /// because the collection expression is evaluated each time. Slot numbers in this table run
    /// from 1 to 7, and a room may give the same number to more than one enemy. For example,
    /// BotwoonEnergyTank uses 1 for both Geemer and SandGeemer and 2 for CacatacNSW. Most rooms
    /// pass their slots inline, while the two spark rooms pass the shared array. Adding a room
    /// means adding a Room call with its constant from the imported definitions.
    /// </summary>
    internal static RoomEnemyGraphicsSetMembers[] Build() =>
    [
        Room(MtEverest, Slot(EnemyDefinitionId.MochtrollipedeSpitter, 1), Slot(EnemyDefinitionId.SandGeemer, 3)),
        Room(HalfieClimb, Slot(EnemyDefinitionId.SpearHigh, 1), Slot(EnemyDefinitionId.UnknownGreyFish, 2)),
        Room(WateringHole, Slot(EnemyDefinitionId.LavaQuakeRock, 1), Slot(EnemyDefinitionId.NocturnalTrapperPointDrop, 2)),
        Room(CrabShaft, Slot(EnemyDefinitionId.SandGeemer, 1)),
        Room(MaridiaElevator, Slot(EnemyDefinitionId.Shapeshifter, 3), Slot(EnemyDefinitionId.CoreXForce, 7)),
        Room(Colosseum, Slot(EnemyDefinitionId.UnknownGreyFish, 1)),
        Room(AqueductSave),
        Room(ThePrecious),
        Room(BotwoonEnergyTank, Slot(EnemyDefinitionId.Geemer, 1), Slot(EnemyDefinitionId.SandGeemer, 1), Slot(EnemyDefinitionId.CacatacNSW, 2)),
        Room(DraygonSave),
        Room(MaridiaMissileRefill),
        Room(PlasmaBeachQuicksand, Slot(EnemyDefinitionId.Quicksand, 1)),
        Room(BotwoonQuicksand, Slot(EnemyDefinitionId.Quicksand, 1)),
        Room(Shaktool, Slot(EnemyDefinitionId.UnknownRock, 1), Slot(EnemyDefinitionId.AqueductLavaMan, 2)),
        Room(DraygonDefault, Slot(EnemyDefinitionId.TatoriC, 7)),
        Room(Aqueduct, Slot(EnemyDefinitionId.AqueductLavaMan, 1)),
        Room(RedFish, Slot(EnemyDefinitionId.Skultera, 1), Slot(EnemyDefinitionId.SandGeemer, 1), Slot(EnemyDefinitionId.SandGeemerYapping, 2)),
        Room(Plasma, Slot(EnemyDefinitionId.PseudoPlasma, 1), Slot(EnemyDefinitionId.GanimetKago, 2)),
        Room(SpaceJump),
        Room(Pants, Slot(EnemyDefinitionId.RepairDispenser, 1), Slot(EnemyDefinitionId.Geemer, 2), Slot(EnemyDefinitionId.Fune, 2)),
        Room(GlassTunnelSave),
        Room(GlassTunnel, Slot(EnemyDefinitionId.CacatacNSE, 7)),
        Room(WestTunnel),
        Room(EastTunnel, Slot(EnemyDefinitionId.MaridiaFish, 1), Slot(EnemyDefinitionId.SandGeemerYapping, 2)),
        Room(MamaTurtle, Slot(EnemyDefinitionId.Beetom, 1)),
        Room(CrabTunnel, Slot(EnemyDefinitionId.SandGeemer, 1)),
        Room(
            NorthwestMaridiaBug,
            Slot(EnemyDefinitionId.CoreXForce, 1),
            Slot(EnemyDefinitionId.RepairDispenser, 2)
        ),
        Room(PseudoPlasmaSpark, OwtchChootAndSkultera),
        Room(WestSandHallTunnel, Slot(EnemyDefinitionId.SandGeemer, 1)),
        Room(PlasmaTutorial, Slot(EnemyDefinitionId.Geemer, 1), Slot(EnemyDefinitionId.AquaDiskAtomic, 1)),
        Room(
            ThreadTheNeedle,
            Slot(EnemyDefinitionId.Geemer, 1),
            Slot(EnemyDefinitionId.MaridiaFish, 1),
            Slot(EnemyDefinitionId.LavaQuakeRock, 2)
        ),
        Room(PlasmaSpark, OwtchChootAndSkultera),
        Room(
            Toilet,
            Slot(EnemyDefinitionId.UnknownGreyFish, 1),
            Slot(EnemyDefinitionId.Geemer, 2),
            Slot(EnemyDefinitionId.SandGeemer, 2),
            Slot(EnemyDefinitionId.AqueductLavaMan, 3)
        ),
        Room(WestSandHall, Slot(EnemyDefinitionId.Maridian, 1)),
        Room(Oasis),
        Room(EastSandHall, Slot(EnemyDefinitionId.Maridian, 1)),
        Room(WestAqueductQuicksand, Slot(EnemyDefinitionId.Quicksand, 1)),
        Room(EastAqueductQuicksand, Slot(EnemyDefinitionId.Quicksand, 1)),
        Room(Butterfly, Slot(EnemyDefinitionId.CacatacNSW, 1)),
        Room(
            BotwoonHallway,
            Slot(EnemyDefinitionId.UnknownGreyFish, 1),
            Slot(EnemyDefinitionId.Geemer, 2),
            Slot(EnemyDefinitionId.SandGeemer, 2)
        ),
        Room(EastPants, Slot(EnemyDefinitionId.Geemer, 1), Slot(EnemyDefinitionId.Fune, 1)),
        Room(Springball),
        Room(BelowBotwoonEnergyTank, Slot(EnemyDefinitionId.CacatacNSW, 1), Slot(EnemyDefinitionId.CoreXForce, 2)),
        Room(Kassiuz, Slot(EnemyDefinitionId.LavaQuakeRock, 1), Slot(EnemyDefinitionId.Geemer, 2), Slot(EnemyDefinitionId.MaridiaFish, 2)),
        Room(ForgottenHighwaySave),
        Room(MaridiaEnergyRefill),
        Room(MaridiaMap),
        Room(CrabHole, Slot(EnemyDefinitionId.SandGeemer, 1)),
        Room(Botwoon, Slot(EnemyDefinitionId.CoreXForce, 1), Slot(EnemyDefinitionId.BotwoonsWall, 7)),
        Room(MainStreet, Slot(EnemyDefinitionId.Skultera, 1), Slot(EnemyDefinitionId.SandGeemer, 2)),
        Room(BugSandHole, Slot(EnemyDefinitionId.MaridiaBug, 1), Slot(EnemyDefinitionId.CacatacNSW, 7)),
        Room(EastSandHole, Slot(EnemyDefinitionId.RockedAway, 1)),
        Room(WestSandHole, Slot(EnemyDefinitionId.RockedAway, 1)),
        Room(WestCactusAlley, Slot(EnemyDefinitionId.TatoriZ, 7), Slot(EnemyDefinitionId.CacatacNSW, 7)),
        Room(EastCactusAlley, Slot(EnemyDefinitionId.TatoriZ, 1), Slot(EnemyDefinitionId.CacatacNSW, 1)),
        Room(FishTank, Slot(EnemyDefinitionId.Skultera, 1), Slot(EnemyDefinitionId.PseudoPlasma, 2)),
    ];
}
