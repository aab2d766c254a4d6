/*
 * Builds, for each zebetite barrier form, a five-entry list that pairs minimum health values with
 * the frame to show. Single barriers use the tall frames and split pairs use the short frames.
 * Both lists share the same thresholds, which fall in steps of 200 from 800 to 0, so the two forms
 * change picture at the same health values.
 */
using System.Collections.Generic;

using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class ZebetiteHealthPictureDefinitions
{
    /// <summary>
    /// These are the lower bounds paired with the five pictures, highest first. The bottom bound of
    /// 0 is the minimum for the nearly drained picture.
    /// </summary>
    private const int IntactMinimum = 800;
    private const int DrainedMinimum = 600;
    private const int HalfDrainedMinimum = 400;
    private const int MostlyDrainedMinimum = 200;
    private const int NearlyDrainedMinimum = 0;

    internal static IReadOnlyDictionary<ZebetiteBarrierForm, IReadOnlyList<ZebetiteHealthPicture>> ByForm { get; } =
        new Dictionary<ZebetiteBarrierForm, IReadOnlyList<ZebetiteHealthPicture>>
        {
            [ZebetiteBarrierForm.Single] = ByBand(
                EnemyFrameId.ZebetiteTallIntact,
                EnemyFrameId.ZebetiteTallDrained,
                EnemyFrameId.ZebetiteTallHalfDrained,
                EnemyFrameId.ZebetiteTallMostlyDrained,
                EnemyFrameId.ZebetiteTallNearlyDrained),
            [ZebetiteBarrierForm.SplitPair] = ByBand(
                EnemyFrameId.ZebetiteShortIntact,
                EnemyFrameId.ZebetiteShortDrained,
                EnemyFrameId.ZebetiteShortHalfDrained,
                EnemyFrameId.ZebetiteShortMostlyDrained,
                EnemyFrameId.ZebetiteShortNearlyDrained)
        };

    /// <summary>
    /// Each call returns a new array, so each form owns its own list.
    /// </summary>
    private static ZebetiteHealthPicture[] ByBand(
        EnemyFrameId intact,
        EnemyFrameId drained,
        EnemyFrameId halfDrained,
        EnemyFrameId mostlyDrained,
        EnemyFrameId nearlyDrained)
    {
        // The entries follow the order of the parameters, from intact at 800 down to nearly
        // drained at 0.
        return new[]
        {
            new ZebetiteHealthPicture(IntactMinimum, intact),
            new ZebetiteHealthPicture(DrainedMinimum, drained),
            new ZebetiteHealthPicture(HalfDrainedMinimum, halfDrained),
            new ZebetiteHealthPicture(MostlyDrainedMinimum, mostlyDrained),
            new ZebetiteHealthPicture(NearlyDrainedMinimum, nearlyDrained)
        };
    }
}
