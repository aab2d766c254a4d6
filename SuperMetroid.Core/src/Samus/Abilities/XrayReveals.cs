/*
 * Maps a block's collision type and the reaction its behavior gives under that type to the x-ray
 * reveal shape, or to null when nothing is revealed. The behavior overload first resolves the
 * reaction, then both overloads go through one per-type table. Some types always give a fixed
 * shape or null, and the rest read a per-kind reaction table through Lookup.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>What an x-ray scope reveals, in each kind of block.</summary>
public static partial class XrayReveals
{
    /// <summary>What the block under a scope is, <c>null</c>, what it does not reveal.</summary>
    public static XrayRevealShape? Find(RoomCollisionType type, RoomBlockBehavior behavior)
        => Find(type, behavior.ReactionUnder(type));

    /// <summary>
    /// Built on first read and kept in the property's backing field. Air, the two extension types
    /// and the null types ignore the reaction, so a null reaction still reveals for Air or for an
    /// extension.
    /// </summary>
    private static IdentityTable<RoomCollisionType, Func<RoomCollisionType, BlockReaction, XrayRevealShape?>>
        RevealsByType => field ??= new IdentityTable<RoomCollisionType, Func<RoomCollisionType, BlockReaction, XrayRevealShape?>>(new Dictionary<RoomCollisionType, Func<RoomCollisionType, BlockReaction, XrayRevealShape?>>
        {
            [RoomCollisionType.Air] = (type, reaction) => XrayRevealShape.CopyOne,
            [RoomCollisionType.SpecialAir] =
                (type, reaction) => Lookup(XrayRevealDefinitions.SpecialAirReveals, type, reaction),
            [RoomCollisionType.HorizontalExtension] = (type, reaction) => XrayRevealShape.HorizontalExtension,
            [RoomCollisionType.SpikeBlock] =
                (type, reaction) => Lookup(XrayRevealDefinitions.SpikeBlockReveals, type, reaction),
            [RoomCollisionType.SpecialBlock] =
                (type, reaction) => Lookup(XrayRevealDefinitions.SpecialBlockReveals, type, reaction),
            [RoomCollisionType.ShootableBlock] =
                (type, reaction) => Lookup(XrayRevealDefinitions.ShootableBlockReveals, type, reaction),
            [RoomCollisionType.VerticalExtension] = (type, reaction) => XrayRevealShape.VerticalExtension,
            [RoomCollisionType.GrappleBlock] =
                (type, reaction) => Lookup(XrayRevealDefinitions.GrappleBlockReveals, type, reaction),
            [RoomCollisionType.BombableBlock] =
                (type, reaction) => Lookup(XrayRevealDefinitions.BombableBlockReveals, type, reaction),
            [RoomCollisionType.Slope] = (type, reaction) => null,
            [RoomCollisionType.SpikeAir] = (type, reaction) => null,
            [RoomCollisionType.ShootableAir] = (type, reaction) => null,
            [RoomCollisionType.UnrevealedAir] = (type, reaction) => null,
            [RoomCollisionType.BombableAir] = (type, reaction) => null,
            [RoomCollisionType.SolidBlock] = (type, reaction) => null,
            [RoomCollisionType.DoorBlock] = (type, reaction) => null,
        });

    /// <summary>What a block of the kind reveals for the reaction, <c>null</c>, what it does not reveal.</summary>
    public static XrayRevealShape? Find(RoomCollisionType type, BlockReaction? reaction)
        => RevealsByType[type](type, reaction);

    /// <summary>
    /// Shared by every type whose reveal depends on its reaction. Each such type passes its own
    /// per-kind table from XrayRevealDefinitions.
    /// </summary>
    private static XrayRevealShape? Lookup(IReadOnlyDictionary<BlockReaction, XrayRevealShape> table,
        RoomCollisionType type, BlockReaction? reaction)
    {
        // With no reaction under the type, the block reveals nothing, and the family check is
        // skipped.
        if (reaction == null) return null;
        // The reaction carries the kind, so a reaction the wrong table hands it is caught here.
        if (reaction.Family != BlockReactionFamilies.Of(type))
        {
            // Thrown before the table is read, so a mismatched reaction never yields a shape.
            throw new ArgumentException($"The reaction {reaction} is not one {type} reads.",
                nameof(reaction));
        }
        // A reaction of the right family that the table does not list reveals nothing.
        return table.TryGetValue(reaction, out XrayRevealShape shape) ? shape : null;
    }
}
