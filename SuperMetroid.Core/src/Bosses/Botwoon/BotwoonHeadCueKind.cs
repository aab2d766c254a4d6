namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>The cues Botwoon's head animations send.</summary>
internal enum BotwoonHeadCueKind
{
    QueueSpitSound,
    ReachSpitFrame,
}
