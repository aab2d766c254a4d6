namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>The kinds of Botwoon head animation: hidden, moving, or spitting.</summary>
internal enum BotwoonHeadAnimationSegmentKind
{
    Hidden,
    Moving,
    Spitting,
}
