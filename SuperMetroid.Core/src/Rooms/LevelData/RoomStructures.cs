using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// Identifies a room's level data by name. The name must not be <see langword="null"/>.
/// </summary>
public readonly partial record struct RoomLevelId(string Name)
{
    /// <summary>
    /// This explicit property replaces the one the record would generate, so the null check runs on
    /// construction. default(RoomLevelId) skips the initializer, which leaves Name null.
    /// </summary>
    public string Name { get; } = Ensure.NotNull(Name, nameof(Name));

    /// <summary>
    /// This replaces the record's generated "RoomLevelId { Name = ... }" text with the bare name.
    /// Equality still compares Name.
    /// </summary>
    public override string ToString() => Name;
}

/// <summary>
/// A room's level-data usage: the room it is &#8220;level data&#8221; for, and the <see cref="RoomLevelId"/>.
/// </summary>
public readonly partial record struct RoomLevelUse(RoomDefinition Room, RoomLevelId Level);

/// <summary>
/// A room's three level-data planes: the foreground terrain, the block behaviour and the background appearance.
/// </summary>
public readonly ref partial struct RoomLevelPlanes(
    global::System.ReadOnlySpan<RoomTerrainBlock> foreground,
    global::System.ReadOnlySpan<RoomBlockBehavior> behavior,
    global::System.ReadOnlySpan<RoomBlockAppearance> background)
{
    /// <summary>
    /// The constructor stores the three spans as given and never compares their lengths. Being a
    /// ref struct, the value cannot be boxed, kept in a field of a class or held across an await.
    /// </summary>
    public global::System.ReadOnlySpan<RoomTerrainBlock> Foreground { get; } = foreground;

    public global::System.ReadOnlySpan<RoomBlockBehavior> Behavior { get; } = behavior;

    public global::System.ReadOnlySpan<RoomBlockAppearance> Background { get; } = background;
}

/// <summary>
/// A block on the foreground plane: how it looks, and its collision type. The behaviour plane is
/// <see cref="RoomBlockBehavior"/>, a separate parallel grid.
/// </summary>
public readonly partial record struct RoomTerrainBlock(RoomBlockAppearance Appearance, RoomCollisionType Collision)
{
    /// <summary>Whether the block's collision type is a solid kind.</summary>
    public bool StopsAttachment => Collision.IsSolidKind();

    /// <summary>
    /// The record struct is a value, so this returns a copy with only the collision changed and
    /// leaves this block as it was.
    /// </summary>
    public RoomTerrainBlock WithCollision(RoomCollisionType collision) => this with { Collision = collision };

    public RoomTerrainBlock WithAppearance(RoomBlockAppearance appearance) => this with { Appearance = appearance };

    /// <summary>
    /// The block deactivated: a solid kind becomes a plain <see cref="RoomCollisionType.SolidBlock"/>, anything else becomes air.
    /// </summary>
    public RoomTerrainBlock Deactivated() => WithCollision(Collision.IsSolidKind() ? RoomCollisionType.SolidBlock : RoomCollisionType.Air);

    /// <summary>
    /// Builds a block from a block number, its mirroring and its collision type.
    /// </summary>
    public static RoomTerrainBlock Of(int block, BlockMirroring mirroring, RoomCollisionType collision) =>
        new(RoomBlockAppearance.Of(block, mirroring), collision);
}

/// <summary>
/// Predefined terrain blocks.
/// </summary>
public static partial class RoomTerrainBlocks
{
    /// <summary>A solid block whose appearance lies beyond the room.</summary>
    public static readonly RoomTerrainBlock EdgeSolid = new(RoomBlockAppearance.BeyondRoom, RoomCollisionType.SolidBlock);
}

/// <summary>
/// The room graphics sets in their fixed order, each resolved to its tileset.
/// </summary>
public static partial class RoomTilesets
{
    /// <summary>
    /// The order of this list is the order of All, so moving an entry moves its tileset's index
    /// there. The list passes through Ensure.EveryMemberOnce before it is stored.
    /// </summary>
    private static readonly IReadOnlyList<RoomGraphicsSet> GraphicsSetOrder = Ensure.EveryMemberOnce<RoomGraphicsSet>(
    [
        RoomGraphicsSet.UpperCrateria,
        RoomGraphicsSet.RedCrateria,
        RoomGraphicsSet.LowerCrateria,
        RoomGraphicsSet.OldTourian,
        RoomGraphicsSet.WreckedShipPowerOn,
        RoomGraphicsSet.WreckedShipPowerOff,
        RoomGraphicsSet.GreenBlueBrinstar,
        RoomGraphicsSet.RedBrinstarKraid,
        RoomGraphicsSet.StatuesHall,
        RoomGraphicsSet.HeatedNorfair,
        RoomGraphicsSet.UnheatedNorfair,
        RoomGraphicsSet.SandlessMaridia,
        RoomGraphicsSet.SandyMaridia,
        RoomGraphicsSet.Tourian,
        RoomGraphicsSet.MotherBrain,
        RoomGraphicsSet.BlueCeres,
        RoomGraphicsSet.WhiteCeres,
        RoomGraphicsSet.BlueCeresElevator,
        RoomGraphicsSet.WhiteCeresElevator,
        RoomGraphicsSet.BlueCeresRidley,
        RoomGraphicsSet.WhiteCeresRidley,
        RoomGraphicsSet.MapStatues,
        RoomGraphicsSet.WreckedShipMapPowerOff,
        RoomGraphicsSet.BlueRefill,
        RoomGraphicsSet.YellowRefill,
        RoomGraphicsSet.SaveStation,
        RoomGraphicsSet.Kraid,
        RoomGraphicsSet.Crocomire,
        RoomGraphicsSet.Draygon,
    ]);

    /// <summary>Every graphics set, in order, each resolved to its tileset.</summary>
    public static IReadOnlyList<TilesetDefinition> All { get; } =
        [.. GraphicsSetOrder.Select(graphicsSet => new TilesetDefinition(graphicsSet))];

    /// <summary>Resolves a graphics set to its tileset.</summary>
    public static TilesetDefinition Get(RoomGraphicsSet graphicsSet) => new(graphicsSet);
}
