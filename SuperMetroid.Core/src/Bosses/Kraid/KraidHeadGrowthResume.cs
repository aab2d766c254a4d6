namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Head growth resumes from this segment and mouth frame together.
/// </summary>
internal readonly partial record struct KraidHeadGrowthResume(KraidHeadSegment Segment, KraidHeadFrame Frame);
