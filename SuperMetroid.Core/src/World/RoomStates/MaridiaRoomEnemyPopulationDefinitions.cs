/*
 * Registers the Maridia room enemy-population class with a state-graph registry so that its static
 * members can be looked up by name. The single method checks the registry's Begin result first. If
 * Begin allows it, the method names the class after its full type name, registers the
 * RoomEnemyPopulationDefinition array type, and adds a catalog of name-and-getter pairs. The class
 * keeps no state of its own here, and every effect goes through the registry passed in.
 */
using System;

namespace SuperMetroid.Core.World.RoomStates
{
    using System;
    using System.Runtime.CompilerServices;
    using SuperMetroid.Core.Enemies;

    internal static partial class MaridiaRoomEnemyPopulationDefinitions
    {
        /// <summary>
        /// Calls the registry in a fixed order: Begin, Name, Array, then Catalog. It returns
        /// nothing, so the caller sees the outcome only through the registry.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // If Begin returns false for this type, the method stops before any other call. In
            // that case this call adds no name, array or catalog entries.
            if (!__registry.Begin(typeof(MaridiaRoomEnemyPopulationDefinitions)))
            {
                return;
            }
            // The name string is the namespace followed by the class name. The same string is
            // passed to Catalog below, so the two registrations use matching names.
            __registry.Name(typeof(MaridiaRoomEnemyPopulationDefinitions), new StateGraphName("SuperMetroid.Core.World.RoomStates.MaridiaRoomEnemyPopulationDefinitions"));
            // Array registration for RoomEnemyPopulationDefinition happens before Catalog, so it
            // is already in place when the catalog entries are added.
            __registry.Array<RoomEnemyPopulationDefinition>();
            __registry.Array<RoomEnemyPopulationDefinition>();
            // Each entry pairs a string with a lambda that reads the static member of the same
            // name, for example "Botwoon" with () => Botwoon. The member is read only when the
            // getter runs, not during registration, so a caller gets whatever the member holds at
            // that moment. Entries are sorted alphabetically by name. A member left out of this
            // list is not catalogued, and each string must be spelled exactly like the member its
            // lambda returns.
            __registry.Catalog(typeof(MaridiaRoomEnemyPopulationDefinitions), new StateGraphName("SuperMetroid.Core.World.RoomStates.MaridiaRoomEnemyPopulationDefinitions"), new StateGraphCatalogMember("Aqueduct", () => Aqueduct), new StateGraphCatalogMember("AqueductSave", () => AqueductSave), new StateGraphCatalogMember("BelowBotwoonEnergyTank", () => BelowBotwoonEnergyTank), new StateGraphCatalogMember("Botwoon", () => Botwoon), new StateGraphCatalogMember("BotwoonEnergyTank", () => BotwoonEnergyTank), new StateGraphCatalogMember("BotwoonHallway", () => BotwoonHallway), new StateGraphCatalogMember("BotwoonQuicksand", () => BotwoonQuicksand), new StateGraphCatalogMember("BugSandHole", () => BugSandHole), new StateGraphCatalogMember("Butterfly", () => Butterfly), new StateGraphCatalogMember("Colosseum", () => Colosseum), new StateGraphCatalogMember("CrabHole", () => CrabHole), new StateGraphCatalogMember("CrabShaft", () => CrabShaft), new StateGraphCatalogMember("CrabTunnel", () => CrabTunnel), new StateGraphCatalogMember("DraygonDefault", () => DraygonDefault), new StateGraphCatalogMember("DraygonSave", () => DraygonSave), new StateGraphCatalogMember("DraygonWhenAreaBossDead", () => DraygonWhenAreaBossDead), new StateGraphCatalogMember("EastAqueductQuicksand", () => EastAqueductQuicksand), new StateGraphCatalogMember("EastCactusAlley", () => EastCactusAlley), new StateGraphCatalogMember("EastPants", () => EastPants), new StateGraphCatalogMember("EastSandHall", () => EastSandHall), new StateGraphCatalogMember("EastSandHole", () => EastSandHole), new StateGraphCatalogMember("EastTunnel", () => EastTunnel), new StateGraphCatalogMember("FishTank", () => FishTank), new StateGraphCatalogMember("ForgottenHighwaySave", () => ForgottenHighwaySave), new StateGraphCatalogMember("GlassTunnel", () => GlassTunnel), new StateGraphCatalogMember("GlassTunnelSave", () => GlassTunnelSave), new StateGraphCatalogMember("HalfieClimb", () => HalfieClimb), new StateGraphCatalogMember("Kassiuz", () => Kassiuz), new StateGraphCatalogMember("Lists", () => Lists), new StateGraphCatalogMember("MainStreet", () => MainStreet), new StateGraphCatalogMember("MamaTurtle", () => MamaTurtle), new StateGraphCatalogMember("MaridiaElevator", () => MaridiaElevator), new StateGraphCatalogMember("MaridiaEnergyRefill", () => MaridiaEnergyRefill), new StateGraphCatalogMember("MaridiaMap", () => MaridiaMap), new StateGraphCatalogMember("MaridiaMissileRefill", () => MaridiaMissileRefill), new StateGraphCatalogMember("MtEverest", () => MtEverest), new StateGraphCatalogMember("NorthwestMaridiaBug", () => NorthwestMaridiaBug), new StateGraphCatalogMember("Oasis", () => Oasis), new StateGraphCatalogMember("Pants", () => Pants), new StateGraphCatalogMember("Plasma", () => Plasma), new StateGraphCatalogMember("PlasmaBeachQuicksand", () => PlasmaBeachQuicksand), new StateGraphCatalogMember("PlasmaSpark", () => PlasmaSpark), new StateGraphCatalogMember("PlasmaTutorial", () => PlasmaTutorial), new StateGraphCatalogMember("PseudoPlasmaSpark", () => PseudoPlasmaSpark), new StateGraphCatalogMember("RedFish", () => RedFish), new StateGraphCatalogMember("Shaktool", () => Shaktool), new StateGraphCatalogMember("SpaceJump", () => SpaceJump), new StateGraphCatalogMember("Springball", () => Springball), new StateGraphCatalogMember("ThePrecious", () => ThePrecious), new StateGraphCatalogMember("ThreadTheNeedle", () => ThreadTheNeedle), new StateGraphCatalogMember("Toilet", () => Toilet), new StateGraphCatalogMember("WateringHole", () => WateringHole), new StateGraphCatalogMember("WestAqueductQuicksand", () => WestAqueductQuicksand), new StateGraphCatalogMember("WestCactusAlley", () => WestCactusAlley), new StateGraphCatalogMember("WestSandHall", () => WestSandHall), new StateGraphCatalogMember("WestSandHallTunnel", () => WestSandHallTunnel), new StateGraphCatalogMember("WestSandHole", () => WestSandHole), new StateGraphCatalogMember("WestTunnel", () => WestTunnel));
        }
    }
}
