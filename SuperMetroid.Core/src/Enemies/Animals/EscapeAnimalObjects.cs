/*
 * Spawns the room objects for the critters' escape: the shootable escape wall, the Crateria
 * Mainstreet passage that appears once the escape story event is recorded, and the breakthrough
 * object when the wall is struck. Each method first takes a slot from the shared place list and
 * returns without effect when no slot is given. The wall and the strike reaction also rewrite the
 * room's collision or terrain next to giving the slot its object.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

internal static partial class EscapeAnimalMotionDefinitions
{
    internal static readonly SignedSixteenSixteen EtecoonGravity = SignedSixteenSixteen.FromWholePixels(1);
    internal static readonly SignedSixteenSixteen EtecoonExitSpeed = SignedSixteenSixteen.FromPixelFraction(7, 2);
    internal const int LowAcidSurfaceY = 206;
}

internal sealed partial class EscapeAnimalObjects : ICrittersEscapeReaction
{
    private readonly IStoryEvents _events;
    private readonly RoomObjectPlaceList _places;
    private readonly IRoomObjectDrawing _drawing;

    internal EscapeAnimalObjects(IStoryEvents events, RoomObjectPlaceList places, IRoomObjectDrawing drawing)
    {
        _events = events;
        _places = places;
        _drawing = Ensure.NotNull(drawing);
    }

    public void SpawnCrittersEscapeWall(
        RoomLevelData level,
        Position16<RoomBlocks> origin)
    {
        Ensure.NotNull(level);
        var place = _places.Spawn();
        if (place is null)
        {
            return;
        }

        place.Block = origin;
        WriteWallBlock(level, origin, RoomCollisionType.ShootableBlock, EscapeAnimalWallDefinitions.ReactionBehavior);
        // Offsets 1 and 2 mark the blocks at origin.Y+1 and origin.Y+2 as vertical extensions, so
        // the wall spans three blocks with the shootable block at origin.
        for (var offset = 1; offset < 3; offset++)
        {
            WriteWallBlock(
                level,
                origin + new Offset16<RoomBlocks>(0, offset),
                RoomCollisionType.VerticalExtension,
                EscapeAnimalWallDefinitions.ExtensionBehavior);
        }

        place.Become(new CrittersEscapeWallSetupObject());
    }

    public void SpawnCrateriaMainstreetEscapePassage(RoomLevelData level)
    {
        Ensure.NotNull(level);
        // A full list returns before the story event is consulted. The null check after Spawn
        // still covers a spawn that fails.
        if (_places.IsFull)
        {
            return;
        }

        if (!_events.Has(StoryEvent.CrittersEscaped))
        {
            return;
        }

        var place = _places.Spawn();
        if (place is null)
        {
            return;
        }

        // The fixed block (61, 11) goes through level.GridBlock before it becomes the object's
        // anchor.
        place.Block = level.GridBlock(new Position16<RoomBlocks>(61, 11));
        place.Become(new TerrainChangeObject(ScriptedTerrainChangeDefinitions.CrateriaEscapePassage));
    }

    public bool TrySpawnCrittersEscapeReaction(
        RoomLevelData level,
        Position16<RoomBlocks> position,
        BlockStrike strike)
    {
        // Grapple contact never triggers a reaction. False tells the caller that no reaction
        // object was created.
        if (strike is BlockStrike.GrappleTouch)
        {
            return false;
        }

        var place = _places.Spawn();
        if (place is null)
        {
            return false;
        }

        place.Block = position;
        place.Become(new CritterWallBreakthroughObject());
        var collision = level.GetCollisionBlock(position);
        // Keeps the block's current terrain but swaps in the struck-wall setup appearance and
        // deactivates it.
        level.SetTerrain(position, collision.Terrain.WithAppearance(_drawing.SetupBlock(RoomObjectSetupBlock.CritterWallStruck)).Deactivated());
        return true;
    }

    private static void WriteWallBlock(
        RoomLevelData level,
        Position16<RoomBlocks> block,
        RoomCollisionType collision,
        RoomBlockBehavior behavior)
    {
        level.SetCollisionAndBehavior(
            block,
            collision,
            behavior);
    }

}
