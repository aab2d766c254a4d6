/*
 * Maps each collectible draw (the frames of tanks, Chozo orbs, shot blocks and block pairs) to a
 * draw group, and maps each group to a room collision type. Both collision and block shape come
 * from that group, so a frame's shape always matches its collision. A frame that belongs to a
 * block pair is found by searching the pair look tables. The shared family then draws it as
 * terrain at the object's origin instead of through the base object drawing. Tank and pair frames
 * are picked by kind or pair plus a primary or alternate look.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// The collectible draw vocabulary as data: the pictures that decide each draw
/// (RoomObjectCollectibleDrawDefinitions) sit in tables keyed by identity.
internal static partial class CollectibleObjectDraws
{
    /// <summary>
    /// Search order for BlockPairTerrain: within each pair, the primary look is tried before the
    /// alternate.
    /// </summary>
    private static readonly CollectibleLook[] Looks = [CollectibleLook.Primary, CollectibleLook.Alternate];

    /// <summary>
    /// Single shared family; its shape callback and its Draw override both route back through this
    /// class's static methods.
    /// </summary>
    internal static RoomObjectDrawFamily<CollectibleDraw> Family { get; } = new CollectibleDrawFamily();

    /// <summary>
    /// Two-step lookup: for example, MissileTankDim falls in the Tank group, which gives
    /// SpecialBlock.
    /// </summary>
    internal static RoomCollisionType CollisionOf(CollectibleDraw draw) =>
        Collision(GroupOf(draw));

    internal static RoomTerrainBlock? BlockPairTerrain(CollectibleDraw draw)
    {
        // Pairs are scanned in InTurn order and the first pair and look whose draw equals the
        // given one wins, so a draw listed under two entries resolves to the earlier one.
        foreach (CollectibleBlockPairs.Pair pair in CollectibleBlockPairs.InTurn)
        {
            CollectibleLookDraws looks = RoomObjectCollectibleDrawDefinitions.BlockPairLooks[pair];
            foreach (CollectibleLook look in Looks)
            {
                if (looks.Of(look) == draw)
                {
                    // Collision comes from the OwnPicture group, so the resulting terrain block is
                    // always a SpecialBlock.
                    return new RoomTerrainBlock(
                        RoomBlockAppearance.Of(new CollectiblePairBlock(pair, look)),
                        Collision(RoomObjectCollectibleDrawDefinitions.DrawGroup.OwnPicture));
                }
            }
        }
        // Null means no pair look uses this draw; the family's Draw then falls back to the base
        // drawing.
        return null;
    }

    /// <summary>
    /// Every named draw has a group; a value outside the named members, such as a cast integer,
    /// throws InvalidOperationException.
    /// </summary>
    internal static RoomObjectCollectibleDrawDefinitions.DrawGroup GroupOf(CollectibleDraw draw) => draw switch
    {
        CollectibleDraw.Empty => RoomObjectCollectibleDrawDefinitions.DrawGroup.Empty,
        CollectibleDraw.ChozoOrbDim or CollectibleDraw.ChozoOrbGlowing or CollectibleDraw.ChozoOrbBright
            => RoomObjectCollectibleDrawDefinitions.DrawGroup.Orb,
        CollectibleDraw.ChozoOrbBurst => RoomObjectCollectibleDrawDefinitions.DrawGroup.OrbBurst,
        CollectibleDraw.EnergyTankBright or CollectibleDraw.EnergyTankDim
            or CollectibleDraw.MissileTankDim or CollectibleDraw.MissileTankBright
            or CollectibleDraw.SuperMissileTankDim or CollectibleDraw.SuperMissileTankBright
            or CollectibleDraw.PowerBombTankBright or CollectibleDraw.PowerBombTankDim
            => RoomObjectCollectibleDrawDefinitions.DrawGroup.Tank,
        CollectibleDraw.SolidPairPrimaryLook or CollectibleDraw.SolidPairAlternateLook
            or CollectibleDraw.FirstDoorPairPrimaryLook or CollectibleDraw.FirstDoorPairAlternateLook
            or CollectibleDraw.SecondDoorPairPrimaryLook or CollectibleDraw.SecondDoorPairAlternateLook
            or CollectibleDraw.ThirdDoorPairPrimaryLook or CollectibleDraw.ThirdDoorPairAlternateLook
            => RoomObjectCollectibleDrawDefinitions.DrawGroup.OwnPicture,
        CollectibleDraw.ShotBlockIntact or CollectibleDraw.ShotBlockCracking or CollectibleDraw.ShotBlockDust
            => RoomObjectCollectibleDrawDefinitions.DrawGroup.ShotReveal,
        _ => throw new InvalidOperationException($"Undefined {nameof(CollectibleDraw)} {draw}."),
    };

    /// <summary>
    /// Tank and OwnPicture both give SpecialBlock, so collision alone cannot tell a tank from a
    /// pair frame; BlockPairTerrain is what separates them.
    /// </summary>
    private static RoomCollisionType Collision(RoomObjectCollectibleDrawDefinitions.DrawGroup group) => group switch
    {
        RoomObjectCollectibleDrawDefinitions.DrawGroup.Empty => RoomCollisionType.Air,
        RoomObjectCollectibleDrawDefinitions.DrawGroup.Orb => RoomCollisionType.ShootableBlock,
        RoomObjectCollectibleDrawDefinitions.DrawGroup.OrbBurst => RoomCollisionType.SolidBlock,
        RoomObjectCollectibleDrawDefinitions.DrawGroup.Tank => RoomCollisionType.SpecialBlock,
        RoomObjectCollectibleDrawDefinitions.DrawGroup.OwnPicture => RoomCollisionType.SpecialBlock,
        RoomObjectCollectibleDrawDefinitions.DrawGroup.ShotReveal => RoomCollisionType.SolidBlock,
        _ => throw new InvalidOperationException($"Undefined {nameof(RoomObjectCollectibleDrawDefinitions.DrawGroup)} {group}."),
    };

    /// One look of a tank kind.
    internal static RoomObjectFrameDraw<CollectibleDraw> TankFrame(InWorldCollectibleKind kind, CollectibleLook look)
    {
        // Only kinds present in TankLooks count as tanks; any other kind throws
        // InvalidDataException instead of yielding a frame.
        if (!RoomObjectCollectibleDrawDefinitions.TankLooks.TryGetValue(kind, out CollectibleLookDraws looks))
            throw new InvalidDataException($"Collectible {kind} is no tank.");
        return Family.Of(looks.Of(look));
    }

    /// One look of a block pair.
    internal static RoomObjectFrameDraw<CollectibleDraw> BlockPairFrame(CollectibleBlockPairs.Pair pair, CollectibleLook look) =>
        Family.Of(RoomObjectCollectibleDrawDefinitions.BlockPairLooks[pair].Of(look));

    private sealed partial class CollectibleDrawFamily : RoomObjectDrawFamily<CollectibleDraw>
    {
        /// <summary>
        /// ShapeOf is the shape callback, so every frame's block shape follows its collision type.
        /// </summary>
        public CollectibleDrawFamily() : base("collectible", ShapeOf) { }

        private static RoomBlockShape ShapeOf(CollectibleDraw frame) =>
            RoomBlockShapes.Block(CollectibleObjectDraws.CollisionOf(frame));

        internal override void Draw(
            RoomLevelData level,
            Position16<RoomBlocks> origin,
            IRoomObjectDrawing drawing,
            RoomObjectFrameDraw<CollectibleDraw> draw)
        {
            // draw is checked by Ensure.NotNull before its Frame is read. A pair frame is drawn as
            // terrain at the origin with zero offset and never reaches the drawing sink; every
            // other frame goes through the base drawing.
            if (BlockPairTerrain(Ensure.NotNull(draw, nameof(draw)).Frame) is { } pair)
                DrawTerrainAt(level, draw, origin, Offset16<RoomBlocks>.Zero, pair);
            else
                base.Draw(level, origin, drawing, draw);
        }
    }
}
