/*
 * Gives each grapple reaction an installed key string and fixes the order in which the reactions
 * are listed.
 */
#region Using Directives

using System.Collections.Generic;

#endregion Using Directives

namespace SuperMetroid.Core.Rooms.LevelData;
/// <summary>
/// <see cref="GrappleReaction"/>'s installed keys and listed order.
/// </summary>
internal static partial class GrappleReactionKeys
{
    /// <summary>
    /// Each key string spells its reaction's member name exactly, and these five entries are the
    /// same five reactions as in ListedOrder.
    /// </summary>
    internal static InstalledKeys<GrappleReaction> Installed { get; } = new(new Dictionary<GrappleReaction, string>
    {
        [GrappleReaction.Anchor]                  = "Anchor",
        [GrappleReaction.RespawningBreakableAnchor]  = "RespawningBreakableAnchor",
        [GrappleReaction.PermanentBreakableAnchor]   = "PermanentBreakableAnchor",
        [GrappleReaction.UnrevealedAnchor]        = "UnrevealedAnchor",
        [GrappleReaction.Rejected]                = "Rejected",
    });

    /// <summary>
    /// Runs from the plain anchor, through the respawning then permanent breakable anchors, to the
    /// unrevealed anchor and finally rejection.
    /// </summary>
    internal static IReadOnlyList<GrappleReaction> ListedOrder { get; } =
    [
        GrappleReaction.Anchor,
        GrappleReaction.RespawningBreakableAnchor,
        GrappleReaction.PermanentBreakableAnchor,
        GrappleReaction.UnrevealedAnchor,
        GrappleReaction.Rejected,
    ];
}
