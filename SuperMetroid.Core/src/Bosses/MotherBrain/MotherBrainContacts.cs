/*
 * Holds Mother Brain's contact hitboxes as one fixed table keyed by contact part, and exposes a
 * lookup that returns the rectangle list for a single part.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainContactHitboxDefinitions
{
    /// <summary>
    /// Body and Brain each use two rectangles and Neck uses one, so a caller testing contact must
    /// check every rectangle in the returned list.
    /// </summary>
    internal static readonly IdentityTable<MotherBrainContactPart, IReadOnlyList<EnemyHitboxRectangle>> Parts = new(
        new Dictionary<MotherBrainContactPart, IReadOnlyList<EnemyHitboxRectangle>>
        {
            [MotherBrainContactPart.Body] =
            [
                new(-32, -24, 42, 56),
                new(-24, -42, 28, -25)
            ],
            [MotherBrainContactPart.Brain] =
            [
                new(-24, -22, 22, 0),
                new(-22, 1, 16, 20)
            ],
            [MotherBrainContactPart.Neck] = [new(-8, -8, 8, 8)]
        });
}

internal static partial class MotherBrainContacts
{
    /// <summary>
    /// Reads straight from the shared table, so every call for a part returns that part's same list
    /// of rectangles.
    /// </summary>
    internal static IReadOnlyList<EnemyHitboxRectangle> Get(MotherBrainContactPart part) =>
        MotherBrainContactHitboxDefinitions.Parts[part];
}
