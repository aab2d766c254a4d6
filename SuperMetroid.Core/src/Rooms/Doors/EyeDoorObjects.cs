/*
 * Places eye-door objects into room level data and carries out their effects while the room runs.
 * Each setup method first turns a place into an eye, middle or bottom object, then checks shared
 * state. Collision and behavior are written only if the door has not been opened for good. Runtime
 * helpers measure Samus's distance in blocks, spawn attacks and projectiles through the enemy
 * effects, and queue sounds. They can also turn the eye into a blue door cap by moving its block
 * up one and rewriting the column below.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

internal sealed partial class EyeDoorObjects(
    SharedGameState system,
    IRoomSamusAccess samus,
    IRoomObjectEnemyEffects enemies,
    RoomObjectSoundQueue sounds) : IStateGraphNode
{
    internal void SetupEyeDoorEye(
        RoomLevelData level,
        RoomObjectPlace place,
        EyeDoorOrientation orientation,
        DoorLock door)
    {
        Ensure.NotNull(place, nameof(place));
        var placedDoor = new PlacedDoor(Ensure.NotNull(door, nameof(door)));
        // The object is installed even when the door is already opened for good. Only the
        // level-data writes below are skipped.
        place.Become(new EyeDoorEyeObject(orientation, placedDoor));
        if (placedDoor.IsOpenedForGood(system.HasOpenedDoor))
        {
            return;
        }

        // A closed eye becomes a shootable block with the eye behavior. It also gets one extension
        // row beneath it, pointing back up with offset -1.
        level.SetObjectCollisionAndBehavior(
            place.Block,
            RoomCollisionType.ShootableBlock,
            EyeDoorDefinitions.EyeBehavior);
        WriteExtensionRows(level, place.Block, 1);
    }

    /// <summary>
    /// Maps the body part to the setup for it. Middle parts go through BecomeDoor, while bottom
    /// parts use plain Become.
    /// </summary>
    private static readonly IdentityTable<EyeDoorBodyPart, Action<RoomObjectPlace, EyeDoorPart, PlacedDoor>>
        SetupEyeDoorPartForEyeDoorBodyPart =
            new(new Dictionary<EyeDoorBodyPart, Action<RoomObjectPlace, EyeDoorPart, PlacedDoor>>
            {
                [EyeDoorBodyPart.Middle] = (place, part, placedDoor) =>
                    place.BecomeDoor(
                        new EyeDoorBodyObject(
                            part.Orientation,
                            placedDoor)),
                [EyeDoorBodyPart.Bottom] = (place, part, placedDoor) =>
                    place.Become(
                        new EyeDoorBottomObject(
                            part.Orientation,
                            placedDoor)),
            });

    internal void SetupEyeDoorPart(
        RoomLevelData level,
        RoomObjectPlace place,
        EyeDoorPart part,
        DoorLock door)
    {
        Ensure.NotNull(place, nameof(place));
        var placedDoor = new PlacedDoor(door);
        // The object is placed before the opened-for-good check, as with the eye, so it exists
        // even once the door is open.
        SetupEyeDoorPartForEyeDoorBodyPart[part.BodyPart](
            place,
            part,
            placedDoor);
        if (placedDoor.IsOpenedForGood(system.HasOpenedDoor))
        {
            return;
        }

        // Body parts become spike blocks with the closed-component behavior. They get no extension
        // rows.
        level.SetObjectCollisionAndBehavior(
            place.Block,
            RoomCollisionType.SpikeBlock,
            EyeDoorDefinitions.ClosedComponentBehavior);
    }

    internal void QueueRejectedShotSound()
    {
        sounds.Queue(
            EyeDoorDefinitions.RejectedShotSound,
            SoundRequestPriority.Normal);
    }

    /// <summary>
    /// Converts Samus's whole-pixel position to blocks and compares each axis inclusively. For
    /// example, with reach (2,3) and the place at block (10,5), Samus at block (12,8) counts as
    /// near, but at (13,8) she does not.
    /// </summary>
    internal bool IsSamusNear(
        RoomObjectPlace place,
        Extent16<RoomBlocks> reach)
    {
        var target = samus.Current;
        int x = place.Block.X;
        int y = place.Block.Y;
        int dx = Math.Abs(
            RoomGridConversions.PixelToBlock(target.Position.X.Whole) - x);
        int dy = Math.Abs(
            RoomGridConversions.PixelToBlock(target.Position.Y.Whole) - y);
        return dx <= reach.X && dy <= reach.Y;
    }

    internal void Shoot(
        RoomObjectPlace place,
        EyeDoorOrientation facing,
        LockedDoor door)
    {
        // The attack request carries the facing, the place's current block and the locked door.
        // The projectile sound is queued right after it.
        enemies.SpawnEyeDoorAttack(
            new EyeDoorAttackRequest(
                facing,
                Ensure.NotNull(place, nameof(place)).Block,
                door));
        sounds.Queue(
            EyeDoorDefinitions.ProjectileSound,
            SoundRequestPriority.Normal);
    }

    internal void SpawnSweat(
        RoomObjectPlace place,
        EyeDoorOrientation facing)
    {
        SpawnEyeDoorProjectile(
            place,
            EyeDoorProjectileDefinition.Sweat,
            facing);
    }

    internal void SpawnTwoSmoke(
        RoomObjectPlace place,
        EyeDoorOrientation facing)
    {
        // Sends two identical ScatteredSmoke requests. Any spread between the two puffs is left to
        // the spawner.
        SpawnEyeDoorProjectile(
            place,
            EyeDoorProjectileDefinition.ScatteredSmoke,
            facing);
        SpawnEyeDoorProjectile(
            place,
            EyeDoorProjectileDefinition.ScatteredSmoke,
            facing);
    }

    internal void SpawnSmoke(
        RoomObjectPlace place,
        EyeDoorOrientation facing)
    {
        SpawnEyeDoorProjectile(
            place,
            EyeDoorProjectileDefinition.CenteredSmoke,
            facing);
    }

    internal static void ConvertEyeToBlueDoor(
        RoomLevelData level,
        RoomObjectPlace place,
        EyeDoorOrientation orientation)
    {
        var behavior = RoomBlockBehavior.Reacting(
            BlockReactionDefinitions.BlueDoorCaps.ReactionFor(
                EyeDoorDraws.BlueCapFacing(orientation)));
        // This moves the place's own block up one, so later calls on this place see the new
        // position. For example, an eye at y=10 becomes a cap at y=9, with extensions at y=10, 11
        // and 12.
        place.Block += Offset16<RoomBlocks>.OneUp;
        level.SetObjectCollisionAndBehavior(
            place.Block,
            RoomCollisionType.ShootableBlock,
            behavior);
        // Three extension rows cover the cap's column down through the old eye block and two
        // blocks below it.
        WriteExtensionRows(level, place.Block, 3);
    }

    private static void WriteExtensionRows(
        RoomLevelData level,
        Position16<RoomBlocks> origin,
        int rows)
    {
        // Row r below the origin gets Extending(-r), so each row points back up to the origin
        // block. A row count below 1 writes nothing.
        for (int row = 1; row <= rows; row++)
        {
            level.SetObjectCollisionAndBehavior(
                origin + new Offset16<RoomBlocks>(0, row),
                RoomCollisionType.VerticalExtension,
                RoomBlockBehavior.Extending(-row));
        }
    }

    private void SpawnEyeDoorProjectile(
        RoomObjectPlace place,
        EyeDoorProjectileDefinition definition,
        EyeDoorOrientation facing)
    {
        // All smoke and sweat requests pass through here, built from the definition, the facing
        // and the place's current block.
        enemies.SpawnEyeDoorProjectile(
            new EyeDoorProjectileRequest(
                definition,
                facing,
                place.Block));
    }
}
