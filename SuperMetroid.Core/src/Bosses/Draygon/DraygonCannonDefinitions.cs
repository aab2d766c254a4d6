/*
 * Defines the terrain that Draygon's cannons occupy: a shootable block that triggers its resident
 * object, a vertical-extension block, and the spike block left once the cannon is destroyed.
 */
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Bosses.Draygon;

internal static partial class DraygonCannonDefinitions
{
    internal const int HitsToDestroy = 3;

    internal static readonly DraygonCannonTerrain LiveCannon = new(
        RoomCollisionType.ShootableBlock,
        RoomBlockBehavior.Reacting(ShootableReaction.ResidentObjectTrigger));

    internal static readonly DraygonCannonTerrain LiveCannonExtension = new(
        RoomCollisionType.VerticalExtension,
        RoomBlockBehavior.Extending(-1));

    /// <summary>
    /// The destroyed state keeps the cell solid but turns it into a turret spike.
    /// </summary>
    internal static readonly DraygonCannonTerrain DestroyedCannon = new(
        RoomCollisionType.SpikeBlock,
        RoomBlockBehavior.Reacting(SpikeReaction.TurretSpike));
}
