/*
 * Maps a Crocomire body frame to the power-bomb reaction animation that matches its mouth state.
 * It looks the frame up in CrocomireMouthDefinitions.Mouths and turns Closed, PartlyOpen and
 * FullyOpen into the three reaction timelines.
 */
using System;
using System.IO;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>Interprets the reaction published by Crocomire's own tile source.</summary>
static partial class CrocomirePowerBombReactions
{
    /// <summary>Translates an active mouth state into its reaction timeline.</summary>
    internal static CrocomireBodyAnimation ForFrame(EnemyFrameId frame)
    {
        // Only frames listed in Mouths have a reaction. For example, CrocomireBodyLungingArmBent
        // is FullyOpen there, so it yields PowerBombReactionMouthFullyOpen.
        if (!CrocomireMouthDefinitions.Mouths.TryGetValue(frame, out var mouth))
        {
            // An unlisted frame is reported as bad data instead of falling back to a closed mouth.
            throw new InvalidDataException($"Crocomire power-bomb frame {frame} has no reaction.");
        }

        // The discard arm catches values outside the three named members, such as an integer cast
        // to CrocomireMouth.
        return mouth switch
        {
            CrocomireMouth.Closed => CrocomireBodyAnimation.PowerBombReactionMouthNotOpen,
            CrocomireMouth.PartlyOpen => CrocomireBodyAnimation.PowerBombReactionMouthPartiallyOpen,
            CrocomireMouth.FullyOpen => CrocomireBodyAnimation.PowerBombReactionMouthFullyOpen,
            _ => throw new InvalidOperationException($"Undefined {nameof(CrocomireMouth)} {mouth}."),
        };
    }
}
