/*
 * Holds the table of rise stages that a Magdollite arm climbs through. Each stage has a distance
 * threshold, the pillar body it shows and an overlay Y offset. Rise stage extensions read this
 * table by stage.
 */
using System.Collections.Frozen;

namespace SuperMetroid.Core.Enemies.Magdollite;

/// <summary>The definition of one rise stage.</summary>
internal readonly partial record struct MagdollitePhaseDefinition(
    int DistanceThreshold,
    MagdolliteBodySegment BodyAnimation,
    int OverlayYOffset);

internal static partial class MagdollitePhaseDefinitions
{
    /// <summary>
    /// 108 lies between the SixSegments threshold of 96 and the SevenSegments threshold of 112.
    /// </summary>
    internal const int MaximumRise = 108;
    /// <summary>
    /// Above OneSegment, each step up the table adds 8 to the overlay offset: 12, 20, 28 and so on
    /// up to 68.
    /// </summary>
    internal const int BodyShiftPerPhase = 8;

    /// <summary>
    /// The distance thresholds climb by 16 per stage, from 0 up to 128. Setup and OneSegment share
    /// the one-segment pillar and offset 12, so only the threshold tells them apart.
    /// </summary>
    internal static IReadOnlyDictionary<MagdolliteRiseStage, MagdollitePhaseDefinition> Phases { get; } =
        new Dictionary<MagdolliteRiseStage, MagdollitePhaseDefinition>
        {
            [MagdolliteRiseStage.Setup] = new(0, MagdolliteBodySegment.OneSegmentPillar, 12),
            [MagdolliteRiseStage.OneSegment] = new(16, MagdolliteBodySegment.OneSegmentPillar, 12),
            [MagdolliteRiseStage.TwoSegments] = new(32, MagdolliteBodySegment.TwoSegmentPillar, 20),
            [MagdolliteRiseStage.ThreeSegments] = new(48, MagdolliteBodySegment.ThreeSegmentPillar, 28),
            [MagdolliteRiseStage.FourSegments] = new(64, MagdolliteBodySegment.FourSegmentPillar, 36),
            [MagdolliteRiseStage.FiveSegments] = new(80, MagdolliteBodySegment.FiveSegmentPillar, 44),
            [MagdolliteRiseStage.SixSegments] = new(96, MagdolliteBodySegment.SixSegmentPillar, 52),
            [MagdolliteRiseStage.SevenSegments] = new(112, MagdolliteBodySegment.SevenSegmentPillar, 60),
            [MagdolliteRiseStage.EightSegments] = new(128, MagdolliteBodySegment.EightSegmentPillar, 68),
        };
}
