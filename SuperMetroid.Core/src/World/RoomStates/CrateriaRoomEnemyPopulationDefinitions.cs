/*
 * Registers this static partial class with a state-graph registry so that its room
 * enemy-population members can be found by name. One registrar method first asks the registry to
 * begin the type and stops if it declines. It then gives the type a name, declares array shapes
 * for the placement and population-definition element types, and lists the catalog of named
 * members. Each member is passed as a deferred getter, so registration does not read the member
 * values.
 */
using System.Collections.Immutable;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core.World.RoomStates;

[StateGraphCatalog]
internal static partial class CrateriaRoomEnemyPopulationDefinitions
{
    /// <summary>
    /// The attribute carries the same full type-name string that the method later passes to the
    /// registry. The registry argument is the only state the method touches, and calls on it follow
    /// a fixed order: Begin, then Name, then the Array declarations, then Catalog.
    /// </summary>
    [StateGraphRegistrar("SuperMetroid.Core.World.RoomStates.CrateriaRoomEnemyPopulationDefinitions")]
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin acts as a gate. When it returns false, none of the naming, array or catalog calls
        // below run for this type.
        if (!__registry.Begin(typeof(CrateriaRoomEnemyPopulationDefinitions)))
        {
            // The early return leaves the registry with nothing from this class beyond what Begin
            // itself recorded.
            return;
        }

        // The name pairs the full type-name string with an empty type array, meaning no generic
        // type arguments. That suits a non-generic static class.
        __registry.Name(typeof(CrateriaRoomEnemyPopulationDefinitions), new StateGraphName("SuperMetroid.Core.World.RoomStates.CrateriaRoomEnemyPopulationDefinitions", System.Array.Empty<System.Type>()));
        // Array shapes are declared by element type: RoomEnemyPlacement here and
        // RoomEnemyPopulationDefinition on the next line. The same pair of calls appears again on
        // the following two lines.
        __registry.Array<RoomEnemyPlacement>();
        __registry.Array<RoomEnemyPopulationDefinition>();
        __registry.Array<RoomEnemyPlacement>();
        __registry.Array<RoomEnemyPopulationDefinition>();

        // The catalog reuses the name built for Name above. Its members are in alphabetical order,
        // and each pairs a string with a lambda that reads the matching static member. The lambdas
        // run only when invoked, so no member value is read while the catalog is built. The list
        // includes Lists alongside the per-room and per-state entries.
        __registry.Catalog(typeof(CrateriaRoomEnemyPopulationDefinitions), new StateGraphName("SuperMetroid.Core.World.RoomStates.CrateriaRoomEnemyPopulationDefinitions", System.Array.Empty<System.Type>()), new StateGraphCatalogMember("BombTorizoBeforeTimebomb", () => BombTorizoBeforeTimebomb), new StateGraphCatalogMember("BombTorizoWhenZebesTimebombSet", () => BombTorizoWhenZebesTimebombSet), new StateGraphCatalogMember("BowlingAlleyPath", () => BowlingAlleyPath), new StateGraphCatalogMember("ClimbDefault", () => ClimbDefault), new StateGraphCatalogMember("ClimbWhenZebesAwake", () => ClimbWhenZebesAwake), new StateGraphCatalogMember("ClimbWhenZebesTimebombSet", () => ClimbWhenZebesTimebombSet), new StateGraphCatalogMember("CrabMaze", () => CrabMaze), new StateGraphCatalogMember("CrateriaKihunter", () => CrateriaKihunter), new StateGraphCatalogMember("CrateriaMap", () => CrateriaMap), new StateGraphCatalogMember("CrateriaPowerBombs", () => CrateriaPowerBombs), new StateGraphCatalogMember("CrateriaSave", () => CrateriaSave), new StateGraphCatalogMember("CrateriaSuper", () => CrateriaSuper), new StateGraphCatalogMember("CrateriaTube", () => CrateriaTube), new StateGraphCatalogMember("EastOcean", () => EastOcean), new StateGraphCatalogMember("ElevatorToBlueBrinstar", () => ElevatorToBlueBrinstar), new StateGraphCatalogMember("FinalMissileBombwayDefault", () => FinalMissileBombwayDefault), new StateGraphCatalogMember("FinalMissileBombwayFaceBlocks", () => FinalMissileBombwayFaceBlocks), new StateGraphCatalogMember("FinalMissileBombwayWhenZebesAwake", () => FinalMissileBombwayWhenZebesAwake), new StateGraphCatalogMember("FinalMissileDefault", () => FinalMissileDefault), new StateGraphCatalogMember("FinalMissileWhenZebesAwake", () => FinalMissileWhenZebesAwake), new StateGraphCatalogMember("FlywayBeforeTimebomb", () => FlywayBeforeTimebomb), new StateGraphCatalogMember("FlywayWhenZebesTimebombSet", () => FlywayWhenZebesTimebombSet), new StateGraphCatalogMember("ForgottenHighwayElbow", () => ForgottenHighwayElbow), new StateGraphCatalogMember("ForgottenHighwayElevator", () => ForgottenHighwayElevator), new StateGraphCatalogMember("ForgottenHighwayKagos", () => ForgottenHighwayKagos), new StateGraphCatalogMember("GauntletEnergyTank", () => GauntletEnergyTank), new StateGraphCatalogMember("GauntletEntrance", () => GauntletEntrance), new StateGraphCatalogMember("GreenBrinstarElevator", () => GreenBrinstarElevator), new StateGraphCatalogMember("GreenPiratesShaft", () => GreenPiratesShaft), new StateGraphCatalogMember("LandingSiteBeforeTimebomb", () => LandingSiteBeforeTimebomb), new StateGraphCatalogMember("LandingSiteWhenZebesTimebombSet", () => LandingSiteWhenZebesTimebombSet), new StateGraphCatalogMember("Lists", () => Lists), new StateGraphCatalogMember("LowerMushrooms", () => LowerMushrooms), new StateGraphCatalogMember("Moat", () => Moat), new StateGraphCatalogMember("ParlorDefault", () => ParlorDefault), new StateGraphCatalogMember("ParlorWhenZebesAwake", () => ParlorWhenZebesAwake), new StateGraphCatalogMember("ParlorWhenZebesTimebombSet", () => ParlorWhenZebesTimebombSet), new StateGraphCatalogMember("PitDefault", () => PitDefault), new StateGraphCatalogMember("PitWithMorphBallAndMissiles", () => PitWithMorphBallAndMissiles), new StateGraphCatalogMember("PreBowling", () => PreBowling), new StateGraphCatalogMember("PreMapFlyway", () => PreMapFlyway), new StateGraphCatalogMember("RedBrinstarElevator", () => RedBrinstarElevator), new StateGraphCatalogMember("Statues", () => Statues), new StateGraphCatalogMember("StatuesHallway", () => StatuesHallway), new StateGraphCatalogMember("Terminator", () => Terminator), new StateGraphCatalogMember("WestOcean", () => WestOcean));
    }
}
