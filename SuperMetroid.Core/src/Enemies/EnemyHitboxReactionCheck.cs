/*
 * Checks each hitbox's touch and shot against the reactions the species answers, and hands the
 * collision back unchanged only when all of them pass.
 */
using SuperMetroid.Core.Compatibility;

using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SuperMetroid.Core.Enemies;

/// <summary>One species' hitbox-reaction answers.</summary>
internal static partial class EnemyHitboxReactionCheck
{
    /// <summary>Answers every hitbox from a checked set, or refuses a reaction the species lacks.</summary>
    internal static TCollision Checked<TCollision>(
        TCollision collision,
        IEnumerable<EnemyCollisionHitbox> hitboxes,
        string species,
        IReadOnlyCollection<EnemyReaction> touches,
        IReadOnlyCollection<EnemyReaction> shots)
    {
        // An empty sequence passes at once.
        foreach (EnemyCollisionHitbox hitbox in hitboxes)
        {
            // A hitbox fails if either its touch or its shot is missing from its set.
            if (!touches.Contains(hitbox.Touch) || !shots.Contains(hitbox.Shot))
            {
                // The first failing hitbox stops the check.
                throw new InvalidDataException(
                    $"A hitbox of {species} names the touch {hitbox.Touch} and the shot {hitbox.Shot}, which {species} does not answer.");
            }
        }

        return collision;
    }
}
