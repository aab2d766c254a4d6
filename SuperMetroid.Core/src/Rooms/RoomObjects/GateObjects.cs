using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Shared behavior for downward gates: sets up the gate column and its shot-block trigger, passes
/// accepted trigger shots to the gate, and holds the gate projectile requests until the enemy
/// side takes them.
/// </summary>
internal sealed partial class GateObjects : IStateGraphNode
{
    private readonly IRoomSamusAccess _samus;
    private readonly RoomObjectPlaceList _places;
    private readonly RoomObjectSoundQueue _sounds;
    private readonly List<DownwardGateProjectileRequest> _projectileRequests = [];

    internal GateObjects(IRoomSamusAccess samus, RoomObjectPlaceList places, RoomObjectSoundQueue sounds)
    {
        _samus = samus;
        _places = places;
        _sounds = sounds;
    }

    /// <summary>
    /// The gate starts closed, so its closed projectile is requested at once; a later rise wakes
    /// that projectile.
    /// </summary>
    internal void SetupDownwardGate(RoomLevelData level, RoomObjectPlace place)
    {
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(place, nameof(place));
        place.Become(new DownwardGateObject(this));
        _projectileRequests.Add(new DownwardGateProjectileSpawn(DownwardGateProjectileKind.Closed, place.Block));
    }

    /// <summary>
    /// Draws the trigger once beside the gate's top block and makes its shootable block react as
    /// that trigger.
    /// </summary>
    internal static void SetupDownwardGateShotBlock(RoomLevelData level, RoomObjectPlace place, DownwardGateTrigger trigger)
    {
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(place, nameof(place));
        var definition = DownwardGateTriggerDefinitions.Triggers[trigger];
        level.SetObjectCollisionAndBehavior(
            place.Block + TriggerOffset(trigger.Side),
            DownwardGateDefinitions.TriggerCollision,
            RoomBlockBehavior.Reacting(BlockReactionDefinitions.DownwardGateTriggers.ReactionFor(trigger)));
        place.Become(new TerrainChangeObject(definition.Change));
    }

    /// <summary>
    /// A shot the trigger accepts sets off the gate beside it; any other shot plays the trigger's
    /// rejection sound, if it has one.
    /// </summary>
    internal void SpawnDownwardGateTrigger(RoomLevelData level, Position16<RoomBlocks> position, RoomBlockBehavior behavior, BlockStrike strike)
    {
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(strike, nameof(strike));
        if (!behavior.TryGetDownwardGateTrigger(out var trigger))
        {
            throw new ArgumentOutOfRangeException(nameof(behavior), behavior,
                "The shootable block's behaviour is not a downward gate trigger.");
        }

        var definition = DownwardGateTriggerDefinitions.Triggers[trigger];
        if (!definition.SetOffBy.Accepts(strike.Family))
        {
            if (definition.RejectionSound is { } sound)
            {
                _sounds.Queue(sound, SoundRequestPriority.Normal);
            }
            return;
        }

        var gateBlock = position - TriggerOffset(trigger.Side);
        foreach (var place in _places.InUpdateOrder)
        {
            if (place.Block == gateBlock && place.Behaviour is DownwardGateObject gate)
            {
                gate.Trigger();
            }
        }
    }

    internal void SpawnMovingGateProjectile(RoomObjectPlace place) =>
        _projectileRequests.Add(new DownwardGateProjectileSpawn(DownwardGateProjectileKind.Moving, place.Block));

    internal void WakeGateProjectile(RoomObjectPlace place) =>
        _projectileRequests.Add(new DownwardGateProjectileWake(place.Block));

    /// <summary>
    /// True while Samus's centre stands in the gate's column, from its top block down through the
    /// gate's height.
    /// </summary>
    internal bool IsSamusInsideDownwardGateColumn(RoomObjectPlace place)
    {
        var samus = _samus.Current.Position.Whole.ToRoomBlock();
        return samus.X == place.Block.X
            && samus.Y >= place.Block.Y
            && samus.Y < place.Block.Y + DownwardGateDefinitions.GateHeightInBlocks;
    }

    /// <summary>Hands over the requests made since the last call, oldest first.</summary>
    internal IReadOnlyList<DownwardGateProjectileRequest> TakeDownwardGateProjectileRequests()
    {
        DownwardGateProjectileRequest[] taken = [.. _projectileRequests];
        _projectileRequests.Clear();
        return taken;
    }

    private static Offset16<RoomBlocks> TriggerOffset(HorizontalDirection side) => new(1.Toward(side), 0);
}
