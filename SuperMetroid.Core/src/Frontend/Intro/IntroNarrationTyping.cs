using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>A frame of a page's typing.</summary>
/// <param name="Letters">How many letters of the page's story are shown.</param>
internal readonly partial record struct IntroNarrationTyping(int Letters) : IStateGraphNode;

/// <summary>The typing animation of a narration page.</summary>
internal static partial class IntroNarrationTypingAnimations
{
    /// <summary>
    /// A page's typing as its only segment, one letter more shown on each frame.
    /// </summary>
    internal static AnimationSegments<IntroNarrationPageId, IntroNarrationTyping, IntroNarrationTypingCue> Segments(
        IntroNarrationPageId page, int characters) => new(
        new Dictionary<IntroNarrationPageId, AnimationBeat<IntroNarrationTyping, IntroNarrationTypingCue>[]>
        {
            [page] = Typed(page, Ensure.AtLeastZero(characters, nameof(characters))),
        },
        [page]);

    /// <summary>A page's whole typing, stopping at its end.</summary>
    internal static Animation<IntroNarrationPageId> Typing(
        AnimationSegments<IntroNarrationPageId, IntroNarrationTyping, IntroNarrationTypingCue> segments, IntroNarrationPageId page) =>
        new([Ensure.NotNull(segments, nameof(segments)).Whole(page)], AnimationEnd.Stops);

    /// <summary>
    /// The subtitle cue and a one-frame pause, then each letter five frames after the one before; a page that ends
    /// the intro then blinks the caret and waits 128 frames, and every page closes with the finishing cue.
    /// </summary>
    private static AnimationBeat<IntroNarrationTyping, IntroNarrationTypingCue>[] Typed(IntroNarrationPageId page, int characters)
    {
        // Frame n shows n letters and holds for 5 frames. Three characters give the frames 1, 2
        // and 3, which is 15 frames after the one-frame pause. Zero characters give no frames, so
        // the subtitle cue leads straight to the close.
        List<AnimationBeat<IntroNarrationTyping, IntroNarrationTypingCue>> beats =
        [
            new AnimationBeat<IntroNarrationTyping, IntroNarrationTypingCue>.Event(IntroNarrationTypingCue.ShowSubtitle),
            new AnimationBeat<IntroNarrationTyping, IntroNarrationTypingCue>.Pause(Duration: 1),
            ..Enumerable.Range(1, characters)
                .Select(letters => new AnimationBeat<IntroNarrationTyping, IntroNarrationTypingCue>.Frame(new(letters), 5)),
        ];

        // Only pages that end the intro blink the caret and hold for 128 frames. Other pages go
        // straight from the last letter to the finish.
        if (IntroNarrationPageDefinitions.Pages[page].Closing == IntroNarrationPageClosing.EndsIntro)
        {
            beats.Add(new AnimationBeat<IntroNarrationTyping, IntroNarrationTypingCue>.Event(IntroNarrationTypingCue.BlinkCaret));
            beats.Add(new AnimationBeat<IntroNarrationTyping, IntroNarrationTypingCue>.Pause(128));
        }

        // FinishPage is always the last beat, after any hold, so it is raised only once the whole
        // page has been typed.
        beats.Add(new AnimationBeat<IntroNarrationTyping, IntroNarrationTypingCue>.Event(IntroNarrationTypingCue.FinishPage));
        return beats.ToArray();
    }
}
