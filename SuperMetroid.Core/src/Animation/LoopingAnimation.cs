using System;
using System.Collections.Generic;


namespace SuperMetroid.Core.Animation;


/// <summary>A lead-in plus a cycle, laid out together as one animation.</summary>
/// <remarks>
/// The lead-in's phases come first and the cycle's follow; <see cref="CyclePhase"/> is the index of the cycle's first phase.
/// </remarks>
/// <typeparam name="TSegment">The segments' identifiers.</typeparam>
internal sealed partial record LoopingAnimation<TSegment> : IStateGraphNode where TSegment : struct
{
    /* PRIVATE FIELDS */
    private readonly Animation<TSegment> animation;
    /// <summary>
    /// Equals the lead-in's phase count, so the cycle runs from here to the last phase. For
    /// example, a 3-phase lead-in and a 4-phase cycle give 7 phases, with the cycle at indices 3 to
    /// 6. Looping gives 0.
    /// </summary>
    private readonly int cyclePhase;


    /* CONSTRUCTORS */

    private LoopingAnimation(Animation<TSegment> animation, int cyclePhase)
    {
        // The constructor is private, so only LeadingInto sets these fields, and cyclePhase always
        // comes from the same lead-in that was laid out.
        this.animation = animation;
        this.cyclePhase = cyclePhase;
    }


    /* INTERNAL PROPERTIES */

    /// <summary>The animation, lead-in and cycle both.</summary>
    internal Animation<TSegment> Animation => animation;

    /// <summary>The index of the cycle's first phase, which is the number of phases in the lead-in.</summary>
    internal int CyclePhase => cyclePhase;


    /* INTERNAL STATIC HELPER METHODS */

    /// <summary>Combines a lead-in and a cycle into one looping animation.</summary>
    internal static LoopingAnimation<TSegment> LeadingInto(
        IReadOnlyList<AnimationPhase<TSegment>> lead,
        IReadOnlyList<AnimationPhase<TSegment>> cycle
    ) => new LoopingAnimation<TSegment>(SuperMetroid.Core.Animation.Animation<TSegment>.LeadingInto(lead, cycle), lead.Count);

    /// <summary>Lays out a looping animation from a cycle alone, with no lead-in.</summary>
    internal static LoopingAnimation<TSegment> Looping(IReadOnlyList<AnimationPhase<TSegment>> cycle) => LeadingInto(Array.Empty<AnimationPhase<TSegment>>(), cycle);
}
