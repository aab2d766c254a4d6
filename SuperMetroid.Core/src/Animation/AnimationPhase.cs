namespace SuperMetroid.Core.Animation;


/// <summary>A phase of an animation.</summary>
/// <typeparam name="TSegment">The segment type.</typeparam>
/// <param name="Segment">The animation segment.</param>
/// <param name="FirstBeat">The index of the first beat of the phase.</param>
/// <param name="BeatCount">The number of beats in the phase.</param>
/// <param name="Plays">The number of times the phase plays.</param>
internal readonly partial record struct AnimationPhase<TSegment>(TSegment Segment, int FirstBeat, int BeatCount, int Plays)
    where TSegment : struct
{
    /// <summary>
    /// Gets a value indicating whether the phase plays more than once.
    /// </summary>
    internal bool IsRepeated => Plays > 1;
}
