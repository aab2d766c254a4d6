using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Animation;

/// <summary>
/// A place on the timeline of an animation: the phase the place is in, and whether the place is holding.
/// </summary>
/// <remarks>
/// Equality and hashing are member-wise and value-based, so two equal places — from the same animation or from two
/// animations that agree on their phases and ends — compare equal.
/// </remarks>
[StateGraph]
internal readonly partial record struct AnimationPlace
{
    /// <summary>
    /// Creates a place in midflight of the given phase, at the start of the given beat.
    /// </summary>
    /// <param name="phase">
    /// The phase the place is in.
    /// </param>
    /// <param name="beat">
    /// The zero-based index, within the phase, of the beat the place is at. It is at least zero, and smaller than the
    /// number of beats the phase has.
    /// </param>
    internal AnimationPlace(int phase, int beat) : this(phase, AnimationPlaceStage.Playing, Ensure.AtLeastZero(beat, "beat"))
    {
    }

    /// <summary>
    /// Beat is not checked here, so each caller picks it: Before passes 0, and HoldingIn passes the
    /// phase's beat count itself, one past its last zero-based beat.
    /// </summary>
    private AnimationPlace(int phase, AnimationPlaceStage stage, int beat)
    {
        // Phase is not checked against any animation's phase count; PlayingSegment is where a
        // phase past the last one is refused.
        Phase = phase;
        // PlaysLeft is set by no constructor and stays 0 until WithPlaysLeft gives a copy another
        // count. Because equality is member-wise, places that differ only in Stage or PlaysLeft
        // compare unequal: Before(0) and StartOf(0) both have Phase 0 and Beat 0, yet are not
        // equal.
        Stage = stage;
        Beat = beat;
    }

    /// <summary>
    /// The zero-based index, within the animation, of the phase the place is at; the phase may still not have started.
    /// </summary>
    internal int Phase { get; }

    /// <summary>
    /// The stage the place is at within its <see cref="Phase"/>.
    /// </summary>
    private AnimationPlaceStage Stage { get; }

    /// <summary>
    /// The zero-based index, within the phase, of the beat the place is at. While the place <see cref="HasNotEntered"/>
    /// the phase, this is <c>0</c>.
    /// </summary>
    internal int Beat { get; }

    /// <summary>
    /// Whether the place is before its <see cref="Phase"/>, the place has not reached yet.
    /// </summary>
    internal bool HasNotEntered => Stage == AnimationPlaceStage.BeforePhase;

    /// <summary>
    /// Whether the place is holding in the last beat of its <see cref="Phase"/> instead of moving past it.
    /// </summary>
    internal bool IsHolding => Stage == AnimationPlaceStage.Holding;

    /// <summary>
    /// How many more times a place that just went past its animation's <see cref="Animation{TSegment}.End"/> is to play
    /// the phase it loops at, or <c>0</c> while it is to stop instead.
    /// </summary>
    internal int PlaysLeft { get; private init; }

    /// <summary>
    /// Creates a place at the start of the given phase.
    /// </summary>
    /// <param name="phase">
    /// The phase the place is at the start of.
    /// </param>
    internal static AnimationPlace StartOf(int phase) => new(phase, 0);

    /// <summary>
    /// Creates the place at the start of the animation, which a place starts at for an animation that has not played.
    /// </summary>
    internal static AnimationPlace StartOfAnimation => Before(0);

    /// <summary>
    /// Creates a place holding in the last beat of the given phase.
    /// </summary>
    /// <param name="phase">
    /// The phase the place is in.
    /// </param>
    /// <param name="beatCount">
    /// How many beats the phase has; it is at least one.
    /// </param>
    internal static AnimationPlace HoldingIn(int phase, int beatCount) =>
        new(phase, AnimationPlaceStage.Holding, beatCount);

    /// <summary>
    /// Creates a place before the given phase, which the place has not reached yet.
    /// </summary>
    /// <param name="phase">
    /// The phase the place has not reached yet.
    /// </param>
    internal static AnimationPlace Before(int phase) => new(phase, AnimationPlaceStage.BeforePhase, 0);

    /// <summary>
    /// Creates a copy of this place that carries the given play-back count instead.
    /// </summary>
    /// <param name="playsLeft">
    /// How many more times the place the copy is to go past the animation's end is to play its end phase.
    /// </param>
    internal AnimationPlace WithPlaysLeft(int playsLeft) => this with { PlaysLeft = Ensure.AtLeastZero(playsLeft, "playsLeft") };
}
