using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Per-shootable-block reaction entries used when a projectile strikes a block.
/// </summary>
internal static partial class ShootableTable
{
    /// <summary>
    /// Applies the declarative shootable reaction for a block.
    /// </summary>
    /// <param name="terrain">Terrain that owns the block.</param>
    /// <param name="block">Concrete block being reacted to.</param>
    /// <param name="strike">Projectile or beam strike record for the reaction.</param>
    /// <param name="solidBlock">Solid-block flag passed through to the reaction.</param>
    internal static void SetOff(
        RoomTerrain terrain,
        RoomCollisionBlock block,
        BlockStrike strike,
        bool solidBlock)
    {
        Entries[block.Behavior.Shootable](terrain, block, strike, solidBlock);
    }

    /// <summary>
    /// Builds the React behavior for one shootable-block reaction.
    /// </summary>
    /// <param name="reaction">Reaction entry selected by collision behavior data.</param>
    /// <returns>Action that emits its reaction.</returns>
    private static Action<RoomTerrain, RoomCollisionBlock, BlockStrike, bool> EntryOf(
        ShootableReaction reaction)
    {
        // Checks run in this order and the first match decides the reaction, so a reaction listed
        // in more than one definition set behaves as the earlier set says.
        if (BlockReactionDefinitions.DownwardGateTriggers.TryGetMeaning(reaction, out DownwardGateTrigger trigger))
        {
            // Gate and door reactions discard the solid-block flag; only shot blocks receive it.
            return (terrain, block, strike, _)
                => terrain.RoomObjects.Gates.SpawnDownwardGateTrigger(terrain.Level, block.At, block.Behavior, strike);
        }

        if (BlockReactionDefinitions.BlueDoorCaps.TryGetMeaning(reaction, out ColoredDoorOrientation orientation))
        {
            return (terrain, block, strike, _)
                => terrain.RoomObjects.DoorObjects.SpawnBlueDoorOpening(terrain.Level, block.At, block.Behavior, strike);
        }

        // The matched shot block is captured in the closure, so this lookup runs once per reaction
        // rather than once per strike.
        if (ShotBlockReactions.ShotBlocks.TryGetValue(reaction, out ShotBlock shotBlock))
        {
            return (terrain, block, strike, solidBlock)
                => terrain.RoomObjects.BlockReactions.TrySpawnProjectileShotBlock(
                    terrain.Level,
                    block.At,
                    shotBlock,
                    strike,
                    solidBlock);
        }

        // A reaction matching none of the sets above must be listed in ObjectTriggers, or this
        // indexer throws KeyNotFoundException.
        return ObjectTriggers[reaction];
    }

    /// <summary>Reactions that notify or spawn room objects at the struck block.</summary>
    private static readonly FrozenDictionary<ShootableReaction, Action<RoomTerrain, RoomCollisionBlock, BlockStrike, bool>> ObjectTriggers =
        new Dictionary<ShootableReaction, Action<RoomTerrain, RoomCollisionBlock, BlockStrike, bool>>
        {
            [ShootableReaction.ResidentObjectTrigger] = static (terrain, block, strike, _)
                => terrain.RoomObjects.ProjectileTriggers.NotifyResidentProjectileHit(block.At, strike),
            [ShootableReaction.CollectibleTrigger] = static (terrain, block, _, _)
                => terrain.RoomObjects.CollectibleObjects.NotifyCollectibleProjectileHit(block.At),
            [ShootableReaction.AnimalEscape] = static (terrain, block, strike, _)
                => terrain.RoomObjects.BlockReactions.TrySpawnAnimalEscape(terrain.Level, block.At, strike),
        }.ToFrozenDictionary();
    
    /// <summary>
    /// Keep this after ObjectTriggers: static initializers run in textual order, and EntryOf reads
    /// ObjectTriggers whenever it is called.
    /// </summary>
    private static readonly IdentityTable<ShootableReaction, Action<RoomTerrain, RoomCollisionBlock, BlockStrike, bool>> Entries
        = new(EntryOf);
}
