using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// One <see cref="AnimationBeat{TFrame, TCue}"/> value and method per beat variant a cinematic
/// family composes its segments from.
/// </summary>
internal static class CinematicBeats<TFrame, TCue>
    where TFrame : struct
{
    /// <summary>
    /// The beat showing the frame for this many ticks.
    /// </summary>
    internal static AnimationBeat<TFrame, TCue> Show(TFrame frame, int duration) =>
        new AnimationBeat<TFrame, TCue>.Frame(frame, duration);

    /// <summary>
    /// The beat showing the frame to the end of the phase.
    /// </summary>
    internal static AnimationBeat<TFrame, TCue> Hold(TFrame frame) =>
        new AnimationBeat<TFrame, TCue>.HeldFrame(frame);

    /// <summary>
    /// The beat blanking the drawing for this many ticks.
    /// </summary>
    internal static AnimationHiddenBeat<TFrame, TCue> Hide(int duration) => new(duration);

    /// <summary>
    /// The beat raising the cue at this moment of the phase.
    /// </summary>
    internal static AnimationBeat<TFrame, TCue> Raise(TCue cue) => new AnimationBeat<TFrame, TCue>.Event(cue);
}
