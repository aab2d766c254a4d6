/*
 * Builds, on first use, a frozen lookup from each extended enemy frame to the run listing it, and
 * answers family and run queries from it.
 */
using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.World.Artwork;

/// <summary>Maps each extended enemy frame to the run that contains it.</summary>
internal static partial class EnemyExtendedFrameFamilies
{
    /// <summary>
    /// Lazy defers building the table until the first lookup.
    /// </summary>
    private static readonly Lazy<FrozenDictionary<EnemyFrameId, EnemyExtendedFrameRun>> Runs = new(Build);

    internal static EnemyExtendedFrameFamily Of(EnemyFrameId frame) => RunOf(frame).Family;

    /// <summary>
    /// A frame listed in no run throws rather than yielding a default run.
    /// </summary>
    internal static EnemyExtendedFrameRun RunOf(EnemyFrameId frame)
        => Runs.Value.TryGetValue(frame, out EnemyExtendedFrameRun run)
            ? run
            : throw new ArgumentOutOfRangeException(nameof(frame), frame, "The frame is not an extended frame.");

    private static FrozenDictionary<EnemyFrameId, EnemyExtendedFrameRun> Build()
    {
        var values = new Dictionary<EnemyFrameId, EnemyExtendedFrameRun>();
        foreach (EnemyExtendedFrameRun run in EnemyExtendedFrameDefinitions.FamilyRuns)
            foreach (EnemyFrameId frame in run.Frames)
                values.Add(frame, run);
        return values.ToFrozenDictionary();
    }
}
