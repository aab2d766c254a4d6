/*
 * Lists, for the rooms of the Wrecked Ship, which enemy definitions each of their graphics sets
 * holds, as a fresh array built on every call to Build. Each entry ties one
 * RoomEnemyGraphicsSetDefinitions entry to its members, and each member pairs an enemy definition
 * id with a small number, written here as 1, 2, 3 or 7. Every room named here is listed twice,
 * once for its Default set and once for its WhenAreaBossDead set, giving 32 entries. The entries
 * are not grouped by room, so a room's two sets can lie far apart. The static using of
 * EnemyDefinitionId lets the ids be written bare.
 */
using SuperMetroid.Core.Enemies;
using static SuperMetroid.Core.Enemies.EnemyDefinitionId;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>The graphics sets the Wrecked Ship's rooms raise.</summary>
internal static partial class WreckedShipRoomEnemyGraphicsSetDefinitions
{
    /// <summary>The vanilla members of every set the Wrecked Ship's rooms raise, each tagged with its
    /// <see cref="RoomEnemyGraphicsSetDefinitions"/> entry.</summary>
    internal static RoomEnemyGraphicsSetMembers[] Build()
    {
        // An entry given only its set definition holds no members, as in
        // WreckedShipMapWhenAreaBossDead. Within each set, the members run in nondecreasing order
        // of their number, and two members can share one, such as BabyKraid and
        // WreckedShipElectricDeath both taking 3 in WreckedShipMainShaftDefault. One enemy can
        // take different numbers in different sets: WreckedShipElectricDeath has 1 in
        // WreckedShipEntranceDefault, 2 in AtticDefault, 3 in WreckedShipMainShaftDefault and 7 in
        // BowlingAlleyDefault. A set's members can also change between its room's two variants, as
        // BowlingAlley's second member goes from WreckedShipElectricDeath at 7 to BasementHelpers
        // at 3.
        RoomEnemyGraphicsSetMembers[] built =
        [
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.SpongeBathWhenAreaBossDead,
                new RoomEnemyGraphicsSetMember(SpongeBath, 1)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.WreckedShipEnergyTankWhenAreaBossDead,
                new RoomEnemyGraphicsSetMember(Kago, 1),
                new RoomEnemyGraphicsSetMember(WreckedShipEnergyTankEnemy, 2)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.WreckedShipMainShaftDefault,
                new RoomEnemyGraphicsSetMember(WreckedShipSplitShellShaft, 1),
                new RoomEnemyGraphicsSetMember(WreckedShipSpikeFlower, 2),
                new RoomEnemyGraphicsSetMember(BabyKraid, 3),
                new RoomEnemyGraphicsSetMember(WreckedShipElectricDeath, 3)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.BowlingAlleyDefault,
                new RoomEnemyGraphicsSetMember(WreckedShipPhantoonEyeDoor, 1),
                new RoomEnemyGraphicsSetMember(WreckedShipElectricDeath, 7)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.AtticWhenAreaBossDead,
                new RoomEnemyGraphicsSetMember(WreckedShipTunnelCrack, 1),
                new RoomEnemyGraphicsSetMember(BabyKraid, 2),
                new RoomEnemyGraphicsSetMember(WreckedShipFullyPoweredHalfSphericalAttackBot, 3)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.BasementWhenAreaBossDead,
                new RoomEnemyGraphicsSetMember(BasementHelpers, 1),
                new RoomEnemyGraphicsSetMember(BabyKraid, 2),
                new RoomEnemyGraphicsSetMember(WreckedShipFullyPoweredHalfSphericalAttackBot, 3)),

            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.WreckedShipMapWhenAreaBossDead),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.WreckedShipWestSuperDefault),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.SpikyDeathDefault),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.SpongeBathDefault),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.WreckedShipEntranceWhenAreaBossDead),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.ElectricDeathDefault),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.BowlingAlleyWhenAreaBossDead,
                new RoomEnemyGraphicsSetMember(WreckedShipPhantoonEyeDoor, 1),
                new RoomEnemyGraphicsSetMember(BasementHelpers, 3)),

            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.AssemblyLineDefault),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.PhantoonWhenAreaBossDead),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.WreckedShipEnergyTankDefault),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.GravitySuitDefault),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.WreckedShipMapDefault,
                new RoomEnemyGraphicsSetMember(WreckedShipSplitShellShaft, 1),
                new RoomEnemyGraphicsSetMember(WreckedShipElectricDeath, 7),
                new RoomEnemyGraphicsSetMember(SpongeBath, 7)),

            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.GravitySuitWhenAreaBossDead),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.BasementDefault,
                new RoomEnemyGraphicsSetMember(Seaweed, 7),
                new RoomEnemyGraphicsSetMember(WreckedShipElectricDeath, 7)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.WreckedShipEntranceDefault,
                new RoomEnemyGraphicsSetMember(WreckedShipElectricDeath, 1)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.AssemblyLineWhenAreaBossDead,
                new RoomEnemyGraphicsSetMember(WreckedShipFullyPoweredHalfSphericalAttackBot, 1),
                new RoomEnemyGraphicsSetMember(DessgeegaSfx, 2),
                new RoomEnemyGraphicsSetMember(BasementHelpers, 3)),

            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.WreckedShipSaveWhenAreaBossDead),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.WreckedShipWestSuperWhenAreaBossDead,
                new RoomEnemyGraphicsSetMember(WreckedShipFullyPoweredHalfSphericalAttackBot, 1)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.AtticDefault,
                new RoomEnemyGraphicsSetMember(WreckedShipSplitShellShaft, 1),
                new RoomEnemyGraphicsSetMember(BabyKraid, 2),
                new RoomEnemyGraphicsSetMember(WreckedShipElectricDeath, 2)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.WreckedShipEastSuperDefault,
                new RoomEnemyGraphicsSetMember(WreckedShipSplitShellShaft, 1),
                new RoomEnemyGraphicsSetMember(BabyKraid, 2),
                new RoomEnemyGraphicsSetMember(WreckedShipElectricDeath, 2),
                new RoomEnemyGraphicsSetMember(Seaweed, 7)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.WreckedShipSaveDefault,
                new RoomEnemyGraphicsSetMember(WreckedShipSplitShellShaft, 1),
                new RoomEnemyGraphicsSetMember(WreckedShipElectricDeath, 2)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.ElectricDeathWhenAreaBossDead,
                new RoomEnemyGraphicsSetMember(WreckedShipFullyPoweredHalfSphericalAttackBot, 1)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.SpikyDeathWhenAreaBossDead,
                new RoomEnemyGraphicsSetMember(WreckedShipSpikeFlower, 7)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.WreckedShipEastSuperWhenAreaBossDead,
                new RoomEnemyGraphicsSetMember(BasementHelpers, 1),
                new RoomEnemyGraphicsSetMember(SpongeBath, 2),
                new RoomEnemyGraphicsSetMember(WreckedShipFullyPoweredHalfSphericalAttackBot, 3)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.PhantoonDefault,
                new RoomEnemyGraphicsSetMember(Draygon, 7)),

            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.WreckedShipMainShaftWhenAreaBossDead,
                new RoomEnemyGraphicsSetMember(WreckedShipFullyPoweredHalfSphericalAttackBot, 1),
                new RoomEnemyGraphicsSetMember(BabyKraid, 2),
                new RoomEnemyGraphicsSetMember(WreckedShipSpikeFlower, 3)),
        ];

        // The collection expression makes a new array each time Build runs, so a caller that
        // changes the returned array or its order leaves the result of any other call untouched.
        return built;
    }
}
