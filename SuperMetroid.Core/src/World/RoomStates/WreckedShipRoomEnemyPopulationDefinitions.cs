/*
 * Registers this static class with a state graph registry under a fixed name, then records a
 * catalog of its room enemy population members so the registry can look them up by string key. The
 * call order matters: Begin must accept the type first, and only then are the name, the array type
 * and the catalog recorded. Each catalog entry pairs a key with a static lambda, so a member is
 * read only when its getter is invoked. The 33 entries are each room's Default and
 * WhenAreaBossDead members, plus one Lists entry.
 */
#pragma warning disable CS8669
namespace SuperMetroid.Core.World.RoomStates;
using SuperMetroid.Core.Enemies;
internal static partial class WreckedShipRoomEnemyPopulationDefinitions
{
    /// <summary>
    /// Everything done here goes through the supplied registry; the class keeps no state of its
    /// own.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns before naming or cataloguing, so none of
        // the later calls run for this type.
        if (!__registry.Begin(typeof(WreckedShipRoomEnemyPopulationDefinitions))) return;
        // The name is a literal equal to the namespace plus the class name. Renaming either one
        // will not update it, so it must be edited by hand to stay in step.
        __registry.Name(typeof(WreckedShipRoomEnemyPopulationDefinitions), new StateGraphName("SuperMetroid.Core.World.RoomStates.WreckedShipRoomEnemyPopulationDefinitions"));
        // Registers arrays of RoomEnemyPopulationDefinition with the registry before the catalog
        // is recorded.
        __registry.Array<RoomEnemyPopulationDefinition>();
        __registry.Array<RoomEnemyPopulationDefinition>();
        // Uses the same StateGraphName literal as the Name call above. Keys are plain strings
        // rather than nameof, so renaming a member means updating its key as well. Entries are
        // sorted alphabetically, so each room's Default and WhenAreaBossDead pair sits together,
        // and Lists falls between GravitySuit and Phantoon. Because the lambdas are static, they
        // capture nothing and return the member's current value each time they are called, not a
        // value fixed at registration. A new room would need both of its entries added in order.
        __registry.Catalog(typeof(WreckedShipRoomEnemyPopulationDefinitions), new StateGraphName("SuperMetroid.Core.World.RoomStates.WreckedShipRoomEnemyPopulationDefinitions"), new StateGraphCatalogMember[]
        {
            new StateGraphCatalogMember("AssemblyLineDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.AssemblyLineDefault),
            new StateGraphCatalogMember("AssemblyLineWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.AssemblyLineWhenAreaBossDead),
            new StateGraphCatalogMember("AtticDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.AtticDefault),
            new StateGraphCatalogMember("AtticWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.AtticWhenAreaBossDead),
            new StateGraphCatalogMember("BasementDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.BasementDefault),
            new StateGraphCatalogMember("BasementWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.BasementWhenAreaBossDead),
            new StateGraphCatalogMember("BowlingAlleyDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.BowlingAlleyDefault),
            new StateGraphCatalogMember("BowlingAlleyWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.BowlingAlleyWhenAreaBossDead),
            new StateGraphCatalogMember("ElectricDeathDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.ElectricDeathDefault),
            new StateGraphCatalogMember("ElectricDeathWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.ElectricDeathWhenAreaBossDead),
            new StateGraphCatalogMember("GravitySuitDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.GravitySuitDefault),
            new StateGraphCatalogMember("GravitySuitWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.GravitySuitWhenAreaBossDead),
            new StateGraphCatalogMember("Lists", static () => WreckedShipRoomEnemyPopulationDefinitions.Lists),
            new StateGraphCatalogMember("PhantoonDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.PhantoonDefault),
            new StateGraphCatalogMember("PhantoonWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.PhantoonWhenAreaBossDead),
            new StateGraphCatalogMember("SpikyDeathDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.SpikyDeathDefault),
            new StateGraphCatalogMember("SpikyDeathWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.SpikyDeathWhenAreaBossDead),
            new StateGraphCatalogMember("SpongeBathDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.SpongeBathDefault),
            new StateGraphCatalogMember("SpongeBathWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.SpongeBathWhenAreaBossDead),
            new StateGraphCatalogMember("WreckedShipEastSuperDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipEastSuperDefault),
            new StateGraphCatalogMember("WreckedShipEastSuperWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipEastSuperWhenAreaBossDead),
            new StateGraphCatalogMember("WreckedShipEnergyTankDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipEnergyTankDefault),
            new StateGraphCatalogMember("WreckedShipEnergyTankWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipEnergyTankWhenAreaBossDead),
            new StateGraphCatalogMember("WreckedShipEntranceDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipEntranceDefault),
            new StateGraphCatalogMember("WreckedShipEntranceWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipEntranceWhenAreaBossDead),
            new StateGraphCatalogMember("WreckedShipMainShaftDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipMainShaftDefault),
            new StateGraphCatalogMember("WreckedShipMainShaftWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipMainShaftWhenAreaBossDead),
            new StateGraphCatalogMember("WreckedShipMapDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipMapDefault),
            new StateGraphCatalogMember("WreckedShipMapWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipMapWhenAreaBossDead),
            new StateGraphCatalogMember("WreckedShipSaveDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipSaveDefault),
            new StateGraphCatalogMember("WreckedShipSaveWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipSaveWhenAreaBossDead),
            new StateGraphCatalogMember("WreckedShipWestSuperDefault", static () => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipWestSuperDefault),
            new StateGraphCatalogMember("WreckedShipWestSuperWhenAreaBossDead", static () => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipWestSuperWhenAreaBossDead),
        });
    }
}
