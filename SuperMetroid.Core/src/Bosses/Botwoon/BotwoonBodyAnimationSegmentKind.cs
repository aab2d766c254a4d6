namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>The kinds of Botwoon body segment animation: hidden, a body link or the tail cap, and the looks a segment takes inside a hole, pointed as the tail, or ordinary.</summary>
internal enum BotwoonBodyAnimationSegmentKind
{
    Hidden,
    Body,
    Tail,
    BubbleInsideHole,
    TailPointed,
    Ordinary,
}
