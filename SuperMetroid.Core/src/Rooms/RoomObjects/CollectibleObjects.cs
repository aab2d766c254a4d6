/*
 * Manages permanent pickups that live as room objects. Setup gives each one its collision, its
 * graphics source and a starting phase that depends on whether it was already collected. Samus
 * touches and projectile hits are routed to the active collectible on the given block. Acquiring
 * an item records it, applies its grant, queues a fanfare and parks it in a first-in, first-out
 * queue. Each later call to CompleteCollectibleMessage pops the oldest entry, resumes that item
 * and may start the lava rising.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial class CollectibleObjects : IStateGraphNode
{
    private readonly SharedGameState _system;
    private readonly IRoomSamusAccess _samus;
    private readonly IRoomLiquid _roomFx;
    private readonly IRoomObjectDrawing _drawing;
    private readonly RoomObjectPlaceList _places;
    private readonly CollectibleBlockPairs _blockPairs;
    private readonly RoomObjectSoundQueue _sounds;
    /// <summary>
    /// Pickups whose message is still pending; Acquire appends to the end and
    /// CompleteCollectibleMessage removes from the front, so messages resolve in pickup order.
    /// </summary>
    private readonly List<AwaitingPickup> _awaitingMessage = [];

    internal CollectibleObjects(
        SharedGameState system,
        IRoomSamusAccess samus,
        IRoomLiquid roomFx,
        IRoomObjectDrawing drawing,
        RoomObjectPlaceList places,
        CollectibleBlockPairs blockPairs,
        RoomObjectSoundQueue sounds)
    {
        _sounds = Ensure.NotNull(sounds, nameof(sounds));
        _system = system;
        _samus = samus;
        _roomFx = roomFx;
        _drawing = drawing;
        _places = places;
        _blockPairs = Ensure.NotNull(blockPairs, nameof(blockPairs));
    }

    internal bool HasPendingCollectibleMessage => _awaitingMessage.Count != 0;

    /// <summary>
    /// Handles one dismissed message by resuming the oldest queued item and, if its presentation
    /// was flagged as lava-raising, setting the liquid speed; an empty queue makes this a no-op.
    /// </summary>
    internal void CompleteCollectibleMessage(RoomLevelData level)
    {
        if (_awaitingMessage.Count == 0)
        {
            return;
        }

        var (place, item, raisesLava) = _awaitingMessage[0];
        _awaitingMessage.RemoveAt(0);
        item.ResumeAfterMessage(_drawing, level, place);
        if (raisesLava)
        {
            _roomFx.SetLiquidSpeed(SpeedBoosterPickupDefinitions.LavaRiseVelocity);
        }
    }

    /// <summary>
    /// Only active places whose behaviour is a CollectibleObject appear; every other place
    /// contributes nothing, and ToArray returns a fresh array for each read.
    /// </summary>
    public IReadOnlyList<CollectibleObjectSnapshot> Collectibles => _places.FromLastPlace
        .Where(place => place.Active)
        .SelectMany(place => place.Behaviour is CollectibleObject item
            ? new[] { new CollectibleObjectSnapshot(place.Block, item.Location, item.Kind) }
            : [])
        .ToArray();

    /// <summary>
    /// The search stops at the first active collectible on the block. Phases waiting for a message
    /// or deletion absorb the touch without triggering. Visible phases trigger the item. Any other
    /// phase, such as ChozoOrb, returns false without checking later places.
    /// </summary>
    public bool TryNotifyCollectibleTouch(Position16<RoomBlocks> block)
    {
        foreach (var place in _places.FromLastPlace)
        {
            if (!place.Active || place.Block != block)
            {
                continue;
            }

            if (place.Behaviour is not CollectibleObject item)
            {
                continue;
            }

            switch (item.Phase)
            {
                case CollectiblePhase.AwaitingMessage:
                case CollectiblePhase.ResumeAfterMessage:
                case CollectiblePhase.EmptyAwaitingDelete:
                    return true;
                case CollectiblePhase.Visible:
                case CollectiblePhase.VisibleTouched:
                case CollectiblePhase.ShotBlockVisible:
                case CollectiblePhase.ShotBlockVisibleTouched:
                    item.Trigger();
                    return true;
                default:
                    return false;
            }
        }

        return false;
    }

    /// <summary>
    /// Only orb and shot-block phases react to a hit; as with touches, the first active collectible
    /// on the block ends the search whatever its phase.
    /// </summary>
    public void NotifyCollectibleProjectileHit(Position16<RoomBlocks> block)
    {
        foreach (var place in _places.FromLastPlace)
        {
            if (!place.Active || place.Block != block)
            {
                continue;
            }

            if (place.Behaviour is not CollectibleObject item)
            {
                continue;
            }

            switch (item.Phase)
            {
                case CollectiblePhase.ChozoOrb:
                case CollectiblePhase.ChozoOrbShot:
                case CollectiblePhase.ShotBlockShot:
                case CollectiblePhase.CollectedShotBlockShot:
                case CollectiblePhase.CollectedShotBlock:
                case CollectiblePhase.ShotBlock:
                    item.Trigger();
                    return;
                default:
                    return;
            }
        }
    }

    internal void SetupCollectible(
        RoomObjectRoom room,
        RoomObjectPlace place,
        PermanentCollectibleObject item,
        CollectibleIdentity placed)
    {
        Ensure.NotNull(placed, nameof(placed));
        var level = room.Level;

        var (kind, presentation) = item;
        var terrainBlock = level.GetCollisionBlock(place.Block);
        var collected = room.System.HasCollectedItem(placed.Location);
        // Items drawn from their own picture take one block pair from the shared pool; every other
        // item uses the tank blocks and takes none.
        var terrain = CollectibleDefinitions.Items[kind].Picture == CollectiblePictureSource.OwnPicture
            ? CollectibleTerrain.OwnPicture(_blockPairs.Take())
            : CollectibleTerrain.TankBlocks;
        // Shot-block presentation gives the block SpecialBlock collision and the other
        // presentations Air; either way the block is set to react with the collectible trigger.
        var visibleTerrain = terrainBlock.Terrain.WithCollision(presentation == CollectiblePresentation.ShotBlock
            ? RoomCollisionType.SpecialBlock
            : RoomCollisionType.Air);
        level.SetCollisionAndBehavior(
            place.Block,
            visibleTerrain.Collision,
            RoomBlockBehavior.Reacting(ShootableReaction.CollectibleTrigger));
        // For example, an already collected shot-block item starts in CollectedShotBlock and any
        // other collected item in CollectedEmpty; an uncollected item maps by presentation, and an
        // unknown presentation throws.
        var phase = collected
            ? presentation == CollectiblePresentation.ShotBlock ? CollectiblePhase.CollectedShotBlock : CollectiblePhase.CollectedEmpty
            : presentation switch
            {
                CollectiblePresentation.Exposed => CollectiblePhase.Visible,
                CollectiblePresentation.ChozoOrb => CollectiblePhase.ChozoOrb,
                CollectiblePresentation.ShotBlock => CollectiblePhase.ShotBlock,
                _ => throw new ArgumentOutOfRangeException(nameof(presentation))
            };
        place.Become(new CollectibleObject(kind, presentation, terrain, phase, placed.Location, visibleTerrain));
    }

    /// <summary>
    /// The item is marked collected in shared state before its grant is applied. It switches to
    /// AwaitMessage before it is queued, so touches during the message hit the AwaitingMessage
    /// phase and are absorbed without triggering again.
    /// </summary>
    internal void Acquire(CollectibleObject item, RoomObjectPlace place, RoomObjectStepOutcome outcome)
    {
        Ensure.NotNull(item, nameof(item));
        Ensure.NotNull(place, nameof(place));
        Ensure.NotNull(outcome, nameof(outcome));

        var samus = _samus.Current;
        _system.CollectItem(item.Location);
        var definition = CollectibleDefinitions.Items[item.Kind];
        definition.Grant.Apply(samus);
        outcome.Collected(new CollectiblePickupEvent(definition.Message, definition.Consequence));
        _sounds.QueuePermanentItemFanfare();
        item.AwaitMessage();
        _awaitingMessage.Add(new AwaitingPickup(
            place,
            item,
            definition.LavaRisingPlacements.Contains(item.Presentation)));
    }

    private readonly partial record struct AwaitingPickup(
        RoomObjectPlace Place,
        CollectibleObject Item,
        bool RaisesLava);
}
