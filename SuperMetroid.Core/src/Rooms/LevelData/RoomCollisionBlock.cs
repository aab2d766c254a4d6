using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
using System;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// What the game reads to move through a block: its material, the type of solid it makes, and what the block's
/// rectangle holds.
/// </summary>
[StateGraph]
public readonly partial record struct RoomCollisionBlock
{
    /// <param name="position">Where the block stands in the room.</param>
    /// <param name="terrain">
    /// What stands in the block: a type-class and the index selecting the rectangle's shape and contents.
    /// </param>
    /// <param name="behavior">What then applies, in the block's units.</param>
    public RoomCollisionBlock(Position16<RoomBlocks> position, RoomTerrainBlock terrain, RoomBlockBehavior behavior)
        : this(position, position, terrain, behavior)
    {
    }

    /// <summary>
    /// Keeps where the block was probed apart from where it stands: the public constructor passes
    /// one position for both, and OutsideRoom passes a null Position.
    /// </summary>
    private RoomCollisionBlock(
        Position16<RoomBlocks> at,
        Position16<RoomBlocks>? position,
        RoomTerrainBlock terrain,
        RoomBlockBehavior behavior)
    {
        // Every block gets its Kind here, so no block exists whose collision type and behaviour
        // give no reaction. Straddled also runs this check.
        if (!RoomBlockKind.TryOf(terrain.Collision, behavior, out var kind))
        {
            throw new ArgumentException(
                $"A {terrain.Collision} block's behaviour {behavior} gives it no reaction.", nameof(behavior));
        }

        At = at;
        Position = position;
        Terrain = terrain;
        Behavior = behavior;
        Kind = kind;
    }

    /// <summary>Where the block was probed.</summary>
    public Position16<RoomBlocks> At { get; }

    /// <summary>Where the block stands in the room, or nothing outside it.</summary>
    public Position16<RoomBlocks>? Position { get; }

    /// <summary>What stands in the block.</summary>
    public RoomTerrainBlock Terrain { get; }

    /// <summary>What then applies, in the block's units.</summary>
    public RoomBlockBehavior Behavior { get; }

    /// <summary>The type of solid the block makes.</summary>
    public RoomCollisionType CollisionType => Terrain.Collision;

    /// <summary>What the block does to what touches it.</summary>
    public RoomBlockKind Kind { get; }

    /// <summary>The adjoining block this one passes through to, folding toward the origin.</summary>
    internal Offset16<RoomBlocks> ExtensionLink
    {
        get
        {
            // Only the two extension types carry a link. The behaviour's offset goes on the x axis
            // for horizontal and the y axis for vertical, and the other axis is zero.
            return CollisionType switch
            {
                RoomCollisionType.HorizontalExtension =>
                    Offset16<RoomBlocks>.Of(Behavior.ExtensionOffset, 0),

                RoomCollisionType.VerticalExtension =>
                    Offset16<RoomBlocks>.Of(0, Behavior.ExtensionOffset),

                _ =>
                    throw new InvalidOperationException($"A {CollisionType} block has no extension link."),
            };
        }
    }

    /// <summary>
    /// Keeps At, Position and Behavior but swaps the terrain, so Kind is worked out again. This
    /// throws if the new collision type gives the old behaviour no reaction.
    /// </summary>
    internal RoomCollisionBlock Straddled(RoomTerrainBlock straddled)
        => new(At, Position, straddled, Behavior);

    /// <summary>
    /// At keeps the probed spot while Position stays null, marking the block as outside the room.
    /// </summary>
    internal static RoomCollisionBlock OutsideRoom(
        Position16<RoomBlocks> probed,
        RoomTerrainBlock terrain,
        RoomBlockBehavior behavior)
        => new(probed, null, terrain, behavior);
}
