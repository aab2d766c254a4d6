/*
 * Builds the Ceres graphics-set table: twelve RoomEnemyGraphicsSetMembers, one Default and one
 * WhenAreaBossDead set for each of six rooms. __StateRegister names the class to an
 * IStateGraphRegistry. Every set lists UnplacedEnemyArtwork.CeresDoors at 2, and only
 * CeresRidleyDefault adds an enemy.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;
using EDef = SuperMetroid.Core.Enemies.EnemyDefinitionId;

/// <summary>
/// Authenticated enemy graphics-set membership for Ceres 17th room roots.
/// </summary>
internal static partial class CeresRoomEnemyGraphicsSetDefinitions
{
    /// <summary>Materialized graphics-set membership for Ceres / room 17.</summary>
    internal static RoomEnemyGraphicsSetMembers[] Build()
    {
        // Every call builds new objects. The six Default keys come first and the six
        // WhenAreaBossDead keys follow in the same room order. The paired sets are identical
        // except that CeresRidleyDefault adds Tripper at 1 and CeresRidleyWhenAreaBossDead does
        // not.
        return
        [
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.CeresElevatorDefault, [
                new RoomEnemyGraphicsSetMember(UnplacedEnemyArtwork.CeresDoors, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.FallingTileDefault, [
                new RoomEnemyGraphicsSetMember(UnplacedEnemyArtwork.CeresDoors, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.MagnetStairsDefault, [
                new RoomEnemyGraphicsSetMember(UnplacedEnemyArtwork.CeresDoors, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.DeadScientistDefault, [
                new RoomEnemyGraphicsSetMember(UnplacedEnemyArtwork.CeresDoors, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.CeresRidleyHallwayDefault, [
                new RoomEnemyGraphicsSetMember(UnplacedEnemyArtwork.CeresDoors, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.CeresRidleyDefault, [
                new RoomEnemyGraphicsSetMember(EDef.Tripper, 1),
                new RoomEnemyGraphicsSetMember(UnplacedEnemyArtwork.CeresDoors, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.CeresElevatorWhenAreaBossDead, [
                new RoomEnemyGraphicsSetMember(UnplacedEnemyArtwork.CeresDoors, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.FallingTileWhenAreaBossDead, [
                new RoomEnemyGraphicsSetMember(UnplacedEnemyArtwork.CeresDoors, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.MagnetStairsWhenAreaBossDead, [
                new RoomEnemyGraphicsSetMember(UnplacedEnemyArtwork.CeresDoors, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.DeadScientistWhenAreaBossDead, [
                new RoomEnemyGraphicsSetMember(UnplacedEnemyArtwork.CeresDoors, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.CeresRidleyHallwayWhenAreaBossDead, [
                new RoomEnemyGraphicsSetMember(UnplacedEnemyArtwork.CeresDoors, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.CeresRidleyWhenAreaBossDead, [
                new RoomEnemyGraphicsSetMember(UnplacedEnemyArtwork.CeresDoors, 2)])
        ];
    }


    /// <summary>
    /// Registers this class with the state-graph registry. Begin gates the call, then Name follows.
    /// Unlike the Brinstar class, this one makes no Array call.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false the method skips naming entirely.
        if (!__registry.Begin(typeof(CeresRoomEnemyGraphicsSetDefinitions)))
        {
            // An early return leaves the registry without a name from this call.
            return;
        }

        // The literal must match the namespace-qualified class name by hand, because a rename does
        // not update it.
        __registry.Name(
            typeof(CeresRoomEnemyGraphicsSetDefinitions),
            new StateGraphName("SuperMetroid.AssetExtraction.Enemies.CeresRoomEnemyGraphicsSetDefinitions", []));
    }
}
