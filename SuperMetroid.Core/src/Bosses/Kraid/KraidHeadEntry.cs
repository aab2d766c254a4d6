using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Pairs a head animation playback with a delay. As a record struct, two entries are equal only
/// when both the playback and the delay are equal.
/// </summary>
internal readonly partial record struct KraidHeadEntry(AnimationPlayback<KraidHeadSegment> Playback, int Delay)
{
}
