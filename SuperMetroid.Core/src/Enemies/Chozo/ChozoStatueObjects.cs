/*
 * Handles Chozo statue hands and the objects and terrain changes they trigger in one area.
 * SpawnChozoStatueHand places a hand object and records its trigger by site. A later collision
 * with a hand block is matched to a site by area and block behaviour. If the matched site has a
 * recorded trigger, Samus is moving down in a ChozoHandBall pose and the site's admission check
 * passes, the block turns to Air and each request from the trigger is spawned. A collision before
 * its hand is recorded does nothing. Static helpers switch two blocks between slopes and spikes,
 * and one method lowers the room's acid.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>Owns Chozo statues and their two-way scripted slope-access doorway.</summary>
[StateGraph]
internal sealed partial class ChozoStatueObjects : IChozoStatueHand
{
    [StateGraph] private readonly SharedGameState _system;
    [StateGraph] private readonly AreaId _area;
    [StateGraph] private readonly RoomObjectPlaceList _places;
    /// <summary>
    /// Filled only by SpawnChozoStatueHand, keyed by the trigger's site.
    /// </summary>
    [StateGraph] private readonly Dictionary<ChozoStatueSite, ChozoStatueHandTrigger> _hands = [];
    [StateGraph] private readonly IRoomLiquid _roomFx;

    internal ChozoStatueObjects(SharedGameState system, AreaId area, IRoomLiquid roomFx,
        RoomObjectPlaceList places)
    {
        _system = system;
        _area = area;
        _roomFx = roomFx;
        _places = places;
    }

    public void NotifyChozoStatueHandCollision(RoomLevelData level, Position16<RoomBlocks> block,
        SamusState samus, SamusPoseId collisionPose, bool movingDown)
    {
        Ensure.NotNull(level);
        RoomBlockBehavior behavior = level.GetCollisionBlock(block).Behavior;
        // SingleOrDefault throws if more than one site matches this area and behaviour. If none
        // matches, it returns a default pair whose Value is null, which the next two lines turn
        // into a null key and definition.
        var site = ChozoStatueSiteDefinitions.Sites
            .SingleOrDefault(entry => entry.Value.Area == _area && entry.Value.HandBehavior == behavior);
        ChozoStatueSite? key = site.Value is null ? null : site.Key;
        var definition = site.Value;
        if (definition is null || !_hands.TryGetValue(key!.Value, out ChozoStatueHandTrigger? hand))
        {
            return;
        }

        // Both conditions are needed: moving down alone, or the pose alone, does not count as
        // reaching.
        bool reaching = movingDown && collisionPose.IsIn(SamusPoseFamily.ChozoHandBall);
        // The admission is checked whether or not Samus is reaching. An admission value with no
        // case here throws.
        bool admitted = definition.Admission switch
        {
            ChozoHandAdmission.AreaBossDefeated => _system.HasDefeatedAnyOf(_area, DefeatedBosses.AreaBoss),
            ChozoHandAdmission.SpaceJumpCollected => samus.CollectedItems.HasAny(SamusEquipmentFlags.SpaceJump),
            _ => throw new InvalidOperationException($"Undefined {nameof(ChozoHandAdmission)} {definition.Admission}."),
        };
        // A place is taken from the list and deleted once the collision is handled. If none is
        // free, the method returns before the block or the trigger is touched.
        RoomObjectPlace? place = _places.Spawn();
        if (place is null)
        {
            return;
        }

        if (reaching && admitted)
        {
            // Clearing the hand block to Air comes before the triggered objects are spawned.
            level.SetCollision(block, RoomCollisionType.Air);
            foreach (RoomObjectSpawnRequest<ChozoStatueRoomObject> request in hand.Activate())
            {
                SpawnChozoStatueObject(level, request);
            }
        }

        place.Delete();
    }

    internal LowerNorfairChozoHandObject CreateLowerNorfairHand() => new(this);

    public void SpawnChozoStatueObject(RoomLevelData level, RoomObjectSpawnRequest<ChozoStatueRoomObject> request)
    {
        Ensure.NotNull(level);
        // The behaviour is created before a free place is checked for, so Create runs even when
        // the spawn is then dropped. SetUp runs only after the place has taken on the behaviour.
        var spawn = new ChozoStatueObjectSpawn(this, level, level.GridBlock(request.Block));
        RoomObjectBehaviour behaviour = request.RoomObject.Create(spawn);
        RoomObjectPlace? place = _places.Spawn();
        if (place is null)
        {
            return;
        }

        place.Block = spawn.Block;
        place.Become(behaviour);
        request.RoomObject.SetUp(spawn);
    }

    internal void SpawnChozoStatueHand(RoomLevelData level, RoomObjectSpawnRequest<ChozoStatueHandObject> request,
        ChozoStatueHandTrigger hand)
    {
        Ensure.NotNull(level);
        Ensure.NotNull(hand);
        var spawn = new ChozoStatueObjectSpawn(this, level, level.GridBlock(request.Block));
        RoomObjectBehaviour behaviour = request.RoomObject.Create(spawn);
        RoomObjectPlace? place = _places.Spawn();
        if (place is null)
        {
            return;
        }

        place.Block = spawn.Block;
        place.Become(behaviour);
        // The hand is recorded only once it has a place. Dictionary.Add throws if its site is
        // already recorded.
        _hands.Add(hand.Site, hand);
        request.RoomObject.SetUp(spawn);
    }

    /// <summary>
    /// Keeps the picture number from LeftBy and turns any mirroring other than None into Both, with
    /// Air collision.
    /// </summary>
    internal static RoomTerrainBlock CrumblePlugAir(CrumblePlugLeftBlock.Spawn spawn)
    {
        CrumblePlugLeftBlock.Picture picture = CrumblePlugLeftBlock.LeftBy(spawn);
        BlockMirroring mirroring = picture.Mirrored == CrumblePlugLeftBlock.Mirroring.None
            ? BlockMirroring.None : BlockMirroring.Both;
        return RoomTerrainBlock.Of(picture.Number, mirroring, RoomCollisionType.Air);
    }

    internal static void WriteChozoBlock(RoomLevelData level, Position16<RoomBlocks> block,
        RoomCollisionType type, RoomBlockBehavior behavior) =>
        level.SetCollisionAndBehavior(block, type, behavior);

    internal bool HasLoweredLowerNorfairAcid =>
        _system.HasEvent(StoryEvent.LowerNorfairChozoLoweredAcid);

    /// <summary>
    /// The second slope is the block one to the right of the first.
    /// </summary>
    internal static void TransformSpikesToSlopes(RoomLevelData level)
    {
        WriteChozoBlock(level, ChozoStatueRoomDefinitions.FirstSlopeBlock, RoomCollisionType.Slope,
            ChozoStatueRoomDefinitions.FirstSlopeBehavior);
        WriteChozoBlock(level, SecondSlopeBlock, RoomCollisionType.Slope,
            ChozoStatueRoomDefinitions.SecondSlopeBehavior);
    }

    /// <summary>
    /// Returns both blocks to spikes with no behaviour, undoing TransformSpikesToSlopes.
    /// </summary>
    internal static void RevertSlopesToSpikes(RoomLevelData level)
    {
        WriteChozoBlock(level, ChozoStatueRoomDefinitions.FirstSlopeBlock, RoomCollisionType.SpikeBlock,
            RoomBlockBehavior.None);
        WriteChozoBlock(level, SecondSlopeBlock, RoomCollisionType.SpikeBlock, RoomBlockBehavior.None);
    }

    private static Position16<RoomBlocks> SecondSlopeBlock =>
        ChozoStatueRoomDefinitions.FirstSlopeBlock + Offset16<RoomBlocks>.OneRight;

    /// <summary>
    /// Only moves the liquid. It does not record the story event that HasLoweredLowerNorfairAcid
    /// reads.
    /// </summary>
    internal void SetLoweredAcidHeight() => _roomFx.SetLiquidLevel(ChozoStatueRoomDefinitions.LoweredAcidY);
}
