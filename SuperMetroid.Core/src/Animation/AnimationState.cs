namespace SuperMetroid.Core.Animation;

/// <summary>One state of a fixed-frame animation: a run of a segment's beats.</summary>
/// <typeparam name="TSegment">The segment type.</typeparam>
/// <param name="Segment">The segment the state plays.</param>
/// <param name="FirstBeat">The index of the first beat of the run.</param>
/// <param name="BeatCount">The number of beats in the run.</param>
internal readonly record struct AnimationState<TSegment>(TSegment Segment, int FirstBeat, int BeatCount)
    where TSegment : struct;
