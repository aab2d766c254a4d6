/*
 * Gives every Wrecked Ship room two empty population definitions, one for the Default state and
 * one for WhenAreaBossDead. Each is a static getter-only property named by nameof after itself,
 * and all of them are then gathered into Lists. The initialisers run in textual order when the
 * class is first used, so Lists, declared last, sees every property already set. Each property
 * returns the same instance on every read.
 */
namespace SuperMetroid.Core.World.RoomStates;

using SuperMetroid.Core.Enemies;

// The enemy placements of these rooms are data the repository lacks: every room below starts
// with no enemies until they are supplied.
internal static partial class WreckedShipRoomEnemyPopulationDefinitions
{
    /// <summary>
    /// Each room's pair sits together with Default first, and rooms follow alphabetical order.
    /// Lists keeps that layout, so entry 2k is a room's Default and 2k+1 its WhenAreaBossDead:
    /// AssemblyLineDefault is at 0, AssemblyLineWhenAreaBossDead at 1 and AtticDefault at 2.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition AssemblyLineDefault { get; } = new(nameof(AssemblyLineDefault));
    /// <summary>
    /// This is a separate instance from AssemblyLineDefault even though both are empty; nothing
    /// here ties the two states of a room together except their names.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition AssemblyLineWhenAreaBossDead { get; } = new(nameof(AssemblyLineWhenAreaBossDead));
    internal static EmptyRoomEnemyPopulationDefinition AtticDefault { get; } = new(nameof(AtticDefault));
    internal static EmptyRoomEnemyPopulationDefinition AtticWhenAreaBossDead { get; } = new(nameof(AtticWhenAreaBossDead));
    internal static EmptyRoomEnemyPopulationDefinition BasementDefault { get; } = new(nameof(BasementDefault));
    internal static EmptyRoomEnemyPopulationDefinition BasementWhenAreaBossDead { get; } = new(nameof(BasementWhenAreaBossDead));
    internal static EmptyRoomEnemyPopulationDefinition BowlingAlleyDefault { get; } = new(nameof(BowlingAlleyDefault));
    internal static EmptyRoomEnemyPopulationDefinition BowlingAlleyWhenAreaBossDead { get; } = new(nameof(BowlingAlleyWhenAreaBossDead));
    internal static EmptyRoomEnemyPopulationDefinition ElectricDeathDefault { get; } = new(nameof(ElectricDeathDefault));
    internal static EmptyRoomEnemyPopulationDefinition ElectricDeathWhenAreaBossDead { get; } = new(nameof(ElectricDeathWhenAreaBossDead));
    internal static EmptyRoomEnemyPopulationDefinition GravitySuitDefault { get; } = new(nameof(GravitySuitDefault));
    internal static EmptyRoomEnemyPopulationDefinition GravitySuitWhenAreaBossDead { get; } = new(nameof(GravitySuitWhenAreaBossDead));
    /// <summary>
    /// Phantoon follows the same pair pattern as every other room, taking entries 12 and 13 of
    /// Lists.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition PhantoonDefault { get; } = new(nameof(PhantoonDefault));
    internal static EmptyRoomEnemyPopulationDefinition PhantoonWhenAreaBossDead { get; } = new(nameof(PhantoonWhenAreaBossDead));
    internal static EmptyRoomEnemyPopulationDefinition SpikyDeathDefault { get; } = new(nameof(SpikyDeathDefault));
    internal static EmptyRoomEnemyPopulationDefinition SpikyDeathWhenAreaBossDead { get; } = new(nameof(SpikyDeathWhenAreaBossDead));
    internal static EmptyRoomEnemyPopulationDefinition SpongeBathDefault { get; } = new(nameof(SpongeBathDefault));
    internal static EmptyRoomEnemyPopulationDefinition SpongeBathWhenAreaBossDead { get; } = new(nameof(SpongeBathWhenAreaBossDead));
    /// <summary>
    /// Rooms prefixed WreckedShip sort after SpongeBath because 'W' follows 'S'. Among themselves
    /// they sort by the word after the prefix: EastSuper, EnergyTank, Entrance, MainShaft, Map,
    /// Save, WestSuper.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition WreckedShipEastSuperDefault { get; } = new(nameof(WreckedShipEastSuperDefault));
    internal static EmptyRoomEnemyPopulationDefinition WreckedShipEastSuperWhenAreaBossDead { get; } = new(nameof(WreckedShipEastSuperWhenAreaBossDead));
    internal static EmptyRoomEnemyPopulationDefinition WreckedShipEnergyTankDefault { get; } = new(nameof(WreckedShipEnergyTankDefault));
    internal static EmptyRoomEnemyPopulationDefinition WreckedShipEnergyTankWhenAreaBossDead { get; } = new(nameof(WreckedShipEnergyTankWhenAreaBossDead));
    internal static EmptyRoomEnemyPopulationDefinition WreckedShipEntranceDefault { get; } = new(nameof(WreckedShipEntranceDefault));
    internal static EmptyRoomEnemyPopulationDefinition WreckedShipEntranceWhenAreaBossDead { get; } = new(nameof(WreckedShipEntranceWhenAreaBossDead));
    internal static EmptyRoomEnemyPopulationDefinition WreckedShipMainShaftDefault { get; } = new(nameof(WreckedShipMainShaftDefault));
    internal static EmptyRoomEnemyPopulationDefinition WreckedShipMainShaftWhenAreaBossDead { get; } = new(nameof(WreckedShipMainShaftWhenAreaBossDead));
    internal static EmptyRoomEnemyPopulationDefinition WreckedShipMapDefault { get; } = new(nameof(WreckedShipMapDefault));
    internal static EmptyRoomEnemyPopulationDefinition WreckedShipMapWhenAreaBossDead { get; } = new(nameof(WreckedShipMapWhenAreaBossDead));
    internal static EmptyRoomEnemyPopulationDefinition WreckedShipSaveDefault { get; } = new(nameof(WreckedShipSaveDefault));
    internal static EmptyRoomEnemyPopulationDefinition WreckedShipSaveWhenAreaBossDead { get; } = new(nameof(WreckedShipSaveWhenAreaBossDead));
    internal static EmptyRoomEnemyPopulationDefinition WreckedShipWestSuperDefault { get; } = new(nameof(WreckedShipWestSuperDefault));
    /// <summary>
    /// The last of the 16 pairs; a property declared below Lists would still hold its default value
    /// when the array captures it.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition WreckedShipWestSuperWhenAreaBossDead { get; } = new(nameof(WreckedShipWestSuperWhenAreaBossDead));

    /// <summary>
    /// Holds all 32 definitions as the base RoomEnemyPopulationDefinition type. A room added above
    /// appears here only if both of its entries are added too, kept next to each other to preserve
    /// the even and odd layout.
    /// </summary>
    internal static RoomEnemyPopulationDefinition[] Lists { get; } = [AssemblyLineDefault, AssemblyLineWhenAreaBossDead, AtticDefault, AtticWhenAreaBossDead, BasementDefault, BasementWhenAreaBossDead, BowlingAlleyDefault, BowlingAlleyWhenAreaBossDead, ElectricDeathDefault, ElectricDeathWhenAreaBossDead, GravitySuitDefault, GravitySuitWhenAreaBossDead, PhantoonDefault, PhantoonWhenAreaBossDead, SpikyDeathDefault, SpikyDeathWhenAreaBossDead, SpongeBathDefault, SpongeBathWhenAreaBossDead, WreckedShipEastSuperDefault, WreckedShipEastSuperWhenAreaBossDead, WreckedShipEnergyTankDefault, WreckedShipEnergyTankWhenAreaBossDead, WreckedShipEntranceDefault, WreckedShipEntranceWhenAreaBossDead, WreckedShipMainShaftDefault, WreckedShipMainShaftWhenAreaBossDead, WreckedShipMapDefault, WreckedShipMapWhenAreaBossDead, WreckedShipSaveDefault, WreckedShipSaveWhenAreaBossDead, WreckedShipWestSuperDefault, WreckedShipWestSuperWhenAreaBossDead];
}
