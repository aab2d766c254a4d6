/*
 * Records, for each breakable grapple anchor reaction, whether the anchor grows back after it
 * breaks.
 */
#region Using Directives

using System.Collections.Generic;

#endregion Using Directives

namespace SuperMetroid.Core.Rooms.LevelData;
internal static partial class GrappleReactionDefinitions
{
    /// <summary>
    /// Only the two breakable reactions are keys, so indexing with any other reaction throws
    /// KeyNotFoundException.
    /// </summary>
    internal static readonly IReadOnlyDictionary<GrappleReaction, bool> BreakableAnchorsGrowBack =
        new Dictionary<GrappleReaction, bool>
        {
            [GrappleReaction.RespawningBreakableAnchor] = true,
            [GrappleReaction.PermanentBreakableAnchor] = false,
        };
}
