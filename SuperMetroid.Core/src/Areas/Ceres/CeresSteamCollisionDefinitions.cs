/*
 * Maps each Ceres steam animation frame to its collision rectangle, and names the reactions for
 * touching and shooting the steam. The touch reaction is the same CeresSteamReactions.Touch
 * instance that CeresSteamEntity compares by reference to decide whether its species handles the
 * touch. Shots are set to Ignore.
 */
#nullable enable annotations

using System.Collections.Generic;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Areas.Ceres;

static partial class CeresSteamCollisionDefinitions
{
    // Implements <sec:hitboxes.sprite> and <sec:hitboxes.frame-only>
    internal static readonly EnemyReaction TouchReaction = CeresSteamReactions.Touch;

    // Implements <sec:bullet-reactions.frame-only>
    internal static readonly EnemyReaction ShotReaction = EnemyReaction.Ignore;

    /// <summary>
    /// Each of the four directions has seven frames, and the rectangles reach further along that
    /// direction as the jet grows. For Up, the second coordinate goes from -16 to -40 and the
    /// fourth recedes from -1 to -24 at PlumeDrifting. Left and Right mirror this on the first and
    /// third coordinates, and Down uses positive values. Scattering and Fading are listed
    /// explicitly with a null value, so looking them up finds the key and returns no rectangle
    /// instead of failing as a missing key.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyFrameId, EnemyHitboxRectangle?> Plumes { get; } =
        new Dictionary<EnemyFrameId, EnemyHitboxRectangle?>
        {
            [EnemyFrameId.CeresSteamUp] = new(-8, -16, 7, -1),
            [EnemyFrameId.CeresSteamUpJetBursting] = new(-8, -23, 7, -2),
            [EnemyFrameId.CeresSteamUpJetLengthening] = new(-8, -32, 7, -8),
            [EnemyFrameId.CeresSteamUpJetFull] = new(-8, -40, 7, -16),
            [EnemyFrameId.CeresSteamUpPlumeDrifting] = new(-8, -40, 6, -24),
            [EnemyFrameId.CeresSteamUpPlumeScattering] = null,
            [EnemyFrameId.CeresSteamUpPlumeFading] = null,

            [EnemyFrameId.CeresSteamLeft] = new(-16, -8, -1, 7),
            [EnemyFrameId.CeresSteamLeftJetBursting] = new(-24, -8, -2, 7),
            [EnemyFrameId.CeresSteamLeftJetLengthening] = new(-32, -7, -9, 7),
            [EnemyFrameId.CeresSteamLeftJetFull] = new(-40, -9, -17, 5),
            [EnemyFrameId.CeresSteamLeftPlumeDrifting] = new(-40, -11, -26, 2),
            [EnemyFrameId.CeresSteamLeftPlumeScattering] = null,
            [EnemyFrameId.CeresSteamLeftPlumeFading] = null,

            [EnemyFrameId.CeresSteamDown] = new(-8, 0, 7, 14),
            [EnemyFrameId.CeresSteamDownJetBursting] = new(-8, 0, 7, 23),
            [EnemyFrameId.CeresSteamDownJetLengthening] = new(-8, 8, 7, 31),
            [EnemyFrameId.CeresSteamDownJetFull] = new(-8, 15, 7, 39),
            [EnemyFrameId.CeresSteamDownPlumeDrifting] = new(-8, 23, 6, 38),
            [EnemyFrameId.CeresSteamDownPlumeScattering] = null,
            [EnemyFrameId.CeresSteamDownPlumeFading] = null,

            [EnemyFrameId.CeresSteamRight] = new(0, -8, 15, 7),
            [EnemyFrameId.CeresSteamRightJetBursting] = new(1, -8, 23, 7),
            [EnemyFrameId.CeresSteamRightJetLengthening] = new(9, -8, 31, 7),
            [EnemyFrameId.CeresSteamRightJetFull] = new(18, -9, 38, 5),
            [EnemyFrameId.CeresSteamRightPlumeDrifting] = new(25, -11, 40, 3),
            [EnemyFrameId.CeresSteamRightPlumeScattering] = null,
            [EnemyFrameId.CeresSteamRightPlumeFading] = null,
        };
}
