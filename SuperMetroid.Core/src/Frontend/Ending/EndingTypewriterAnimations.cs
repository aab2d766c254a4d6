/*
 * Builds the beat list that times one typewriter screen and wraps it as the single segment of an
 * animation that ends with AnimationEnd.Holds. EndingTypewriter calls Segments and then Typing
 * with the same sequence, both in its constructor and in BindText.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>Builds the character reveal and one-shot item-percentage animation for each typewriter screen.</summary>
internal static partial class EndingTypewriterAnimations
{
    /// <summary>
    /// Only the given sequence is keyed and listed, so the segments describe this one screen.
    /// </summary>
    internal static AnimationSegments<EndingTextSequence, EndingTypewriterTyping, EndingTypewriterCue> Segments(
        EndingTextSequence sequence,
        IReadOnlyCollection<EndingTextCharacter> characters) => new(
            new Dictionary<EndingTextSequence, AnimationBeat<EndingTypewriterTyping, EndingTypewriterCue>[]>
            {
                [sequence] = Typed(sequence, Ensure.NotNull(characters, nameof(characters)).Count),
            },
            [sequence]);

    internal static Animation<EndingTextSequence> Typing(
        AnimationSegments<EndingTextSequence, EndingTypewriterTyping, EndingTypewriterCue> segments,
        EndingTextSequence sequence) => new([Ensure.NotNull(segments, nameof(segments)).Whole(sequence)], AnimationEnd.Holds);

    private static AnimationBeat<EndingTypewriterTyping, EndingTypewriterCue>[] Typed(EndingTextSequence sequence, int characters)
    {
        // Example: a 3-character screen gives a 64 pause, then frames with typed counts 1, 2 and
        // 3, each with duration 4, then the Complete event.
        var beats = new List<AnimationBeat<EndingTypewriterTyping, EndingTypewriterCue>>
        {
            new AnimationBeat<EndingTypewriterTyping, EndingTypewriterCue>.Pause(64),
        };
        beats.AddRange(Enumerable.Range(1, characters).Select(
            typed => new AnimationBeat<EndingTypewriterTyping, EndingTypewriterCue>.Frame(new EndingTypewriterTyping(typed), 4)));
        // Only screens that hold the percentage add the ShowPercentage event and a 128 pause
        // between the last character and Complete.
        if (EndingTextSequenceDefinitions.HoldingPercentage.Contains(sequence))
        {
            beats.Add(new AnimationBeat<EndingTypewriterTyping, EndingTypewriterCue>.Event(EndingTypewriterCue.ShowPercentage));
            beats.Add(new AnimationBeat<EndingTypewriterTyping, EndingTypewriterCue>.Pause(128));
        }

        // Complete is the last beat, so Completed turns true only after every character and any
        // percentage pause.
        beats.Add(new AnimationBeat<EndingTypewriterTyping, EndingTypewriterCue>.Event(EndingTypewriterCue.Complete));
        return [.. beats];
    }
}
