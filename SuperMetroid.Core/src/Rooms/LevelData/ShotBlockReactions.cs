using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// Provides access to handled shootable Reactions and their ShotBlock behavior.
/// </summary>
public static partial class ShotBlockReactions
{
    /// <summary>
    /// Gets the currently modeled handled shootable Reactions and their ShotBlock
    /// behavior.
    /// </summary>
    public static IReadOnlyDictionary<ShootableReaction, ShotBlock> ShotBlocks { get; } =
        ShotBlockReactionDefinitions.Handled.ToDictionary(
            entry => entry.Key,
            entry => new ShotBlock(entry.Key, entry.Value));

    /// <summary>
    /// Attempts to resolve the ShotBlock behavior for a handled shootable reaction.
    /// </summary>
    /// <param name="reaction">
    /// A shootable reaction, also known as reaction.
    /// </param>
    /// <param name="handled">
    /// When this method returns <c>true</c>, contains the handled ShotBlock behavior.
    /// </param>
    /// <returns>
    /// <c>true</c> when <paramref name="reaction"/> has a currently modeled
    /// ShotBlock behavior; otherwise, <c>false</c>.
    /// </returns>
    public static bool TryOf(
        ShootableReaction? reaction,
        out ShotBlockReaction handled)
    {
        // Both a null reaction and one missing from Handled, such as a door cap or gate trigger,
        // return false. Several reactions share one behavior: IgnoresShots and NothingWhenSolid
        // both give Nothing, so the result does not identify the reaction. A true result does not
        // imply IsWeaponReaction, because CollisionProbe, IgnoresShots and NothingWhenSolid are
        // handled but are not weapon reactions.
        if (reaction is { } value && ShotBlockReactionDefinitions.Handled.TryGetValue(
            value,
            out var entry))
        {
            handled = entry;
            return true;
        }

        // The out parameter must be assigned here, but this default carries no meaning, so callers
        // must check the return value.
        handled = default;
        return false;
    }

    /// <summary>
    /// Gets the handled ShotBlock behavior for a shootable reaction.
    /// </summary>
    /// <param name="reaction">
    /// A shootable reaction, also known as reaction.
    /// </param>
    /// <returns>
    /// The currently modeled ShotBlock behavior for
    /// <paramref name="reaction"/>; otherwise, <c>null</c>.
    /// </returns>
    public static ShotBlockReaction? Of(ShootableReaction? reaction) =>
        TryOf(reaction, out var handled) ? handled : null;

    /// <summary>
    /// Gets a value indicating whether a reaction is produced by a shot or beam.
    /// </summary>
    public static bool IsWeaponReaction(ShootableReaction? reaction) =>
        reaction is { } value && ShotBlockReactionDefinitions.WeaponReactions.Contains(value);

    /// <param name="reaction">A handled shootable reaction, also known as reaction.</param>
    extension(ShootableReaction reaction)
    {
        /// <summary>
        /// Gets a value indicating whether a handled reaction appears only in a solid block:
        /// <c>true</c> when the reaction exists only behind a solid foreground block;
        /// otherwise, <c>false</c>.
        /// </summary>
        public bool SetsOffOnlyInSolidBlocks =>
            ShotBlockReactionDefinitions.SolidBlockOnlyReactions.Contains(reaction);
    }
}
