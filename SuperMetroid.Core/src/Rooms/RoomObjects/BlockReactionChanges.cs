/*
 * Turns a block's reaction value into the change it sets off, using the lookup tables in
 * BlockReactionChangeDefinitions. Bomb collisions report a missing entry through a bool result.
 * Crumble reveals and shots go through From, which throws instead. Contact crumbles are picked by
 * an explicit switch over eight enum members rather than a table.
 */
using SuperMetroid.Core.Rooms.LevelData;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class BlockReactionChanges
{
    /// <summary>
    /// Returns false, with change null, when the bomb reaction has no entry in the table, instead
    /// of throwing as the other lookups here do.
    /// </summary>
    internal static bool TryCollisionBomb(
        BombableReaction reaction, [NotNullWhen(true)] out BlockReactionChange? change) =>
        BlockReactionChangeDefinitions.CollisionBomb.TryGetValue(reaction, out change);

    internal static LastingBlockReactionChange CrumbleReveal(SpecialBlockReaction? reaction) =>
        From(BlockReactionChangeDefinitions.CrumbleReveal, reaction);

    /// <summary>
    /// Each of the eight enum members maps to its own definition. Any other value, such as an
    /// integer cast to the enum, throws ArgumentOutOfRangeException.
    /// </summary>
    internal static BlockReactionChange ContactCrumble(ContactCrumbleBlock crumble) =>
        crumble switch
        {
            ContactCrumbleBlock.Respawning1x1 =>
                BlockReactionChangeDefinitions.ContactCrumble1x1Respawning,
            ContactCrumbleBlock.Respawning2x1 =>
                BlockReactionChangeDefinitions.ContactCrumble2x1Respawning,
            ContactCrumbleBlock.Respawning1x2 =>
                BlockReactionChangeDefinitions.ContactCrumble1x2Respawning,
            ContactCrumbleBlock.Respawning2x2 =>
                BlockReactionChangeDefinitions.ContactCrumble2x2Respawning,
            ContactCrumbleBlock.Permanent1x1 =>
                BlockReactionChangeDefinitions.ContactCrumble1x1Permanent,
            ContactCrumbleBlock.Permanent2x1 =>
                BlockReactionChangeDefinitions.ContactCrumble2x1Permanent,
            ContactCrumbleBlock.Permanent1x2 =>
                BlockReactionChangeDefinitions.ContactCrumble1x2Permanent,
            ContactCrumbleBlock.Permanent2x2 =>
                BlockReactionChangeDefinitions.ContactCrumble2x2Permanent,
            _ => throw new ArgumentOutOfRangeException(
                nameof(crumble), crumble, "Undefined contact crumble block.")
        };

    internal static BlockReactionChange RespawningShot(ShootableReaction? reaction) =>
        From(BlockReactionChangeDefinitions.RespawningShot, reaction);

    internal static LastingBlockReactionChange PermanentShot(ShootableReaction? reaction) =>
        From(BlockReactionChangeDefinitions.PermanentShot, reaction);

    /// <summary>
    /// A null reaction and a value missing from the table both throw ArgumentOutOfRangeException,
    /// so the result is never null. TChange is inferred from the table passed in, which lets the
    /// same helper return LastingBlockReactionChange for CrumbleReveal and PermanentShot.
    /// </summary>
    internal static TChange From<TReaction, TChange>(
        IReadOnlyDictionary<TReaction, TChange> changes, TReaction? reaction)
        where TReaction : struct, Enum
        where TChange : class =>
        reaction is { } value && changes.TryGetValue(value, out var change)
            ? change
            : throw new ArgumentOutOfRangeException(
                nameof(reaction), reaction, "The reaction sets off none of these changes.");
}
