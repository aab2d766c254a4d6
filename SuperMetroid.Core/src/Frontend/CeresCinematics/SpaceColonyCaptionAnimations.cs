/*
 * Builds, for each caption text, a timeline of typing poses; the typing animation plays it once
 * and then holds.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

internal static partial class SpaceColonyCaptionAnimations
{
    /// <summary>
    /// The katakana version first types the English letters, then shows the full letter count in
    /// its katakana form for one frame, then the same hold and fade-out cue; the English version
    /// goes straight from its last letter to the hold.
    /// </summary>
    internal static AnimationSegments<SpaceColonyCaptionText, SpaceColonyCaptionTyping, SpaceColonyCaptionCue> Segments { get; } = new(
        new Dictionary<SpaceColonyCaptionText, AnimationBeat<SpaceColonyCaptionTyping, SpaceColonyCaptionCue>[]>
        {
            [SpaceColonyCaptionText.English] = [.. Letters(), .. Held()],
            [SpaceColonyCaptionText.WithKatakana] = [.. Letters(),
                new AnimationBeat<SpaceColonyCaptionTyping, SpaceColonyCaptionCue>.Frame(
                    new SpaceColonyCaptionTyping(SpaceColonyCaptionDefinitions.LetterCount, SpaceColonyCaptionText.WithKatakana),
                    1),
                .. Held()],
        });

    /// <summary>
    /// AnimationEnd.Holds keeps the caption's final pose once the segment's beats, ending with the
    /// fade-out cue, have played.
    /// </summary>
    internal static Animation<SpaceColonyCaptionText> Typing(SpaceColonyCaptionText caption)
        => new([Segments.Whole(caption)], AnimationEnd.Holds);

    // One beat per letter typed, sixteen frames each.
    private static IEnumerable<AnimationBeat<SpaceColonyCaptionTyping, SpaceColonyCaptionCue>> Letters()
        => Enumerable.Range(1, SpaceColonyCaptionDefinitions.LetterCount).Select(letters
            => new AnimationBeat<SpaceColonyCaptionTyping, SpaceColonyCaptionCue>.Frame(new SpaceColonyCaptionTyping(letters, SpaceColonyCaptionText.English), 16));

    // Holds the finished caption, then starts the fade-out.
    private static AnimationBeat<SpaceColonyCaptionTyping, SpaceColonyCaptionCue>[] Held() =>
    [
        new AnimationBeat<SpaceColonyCaptionTyping, SpaceColonyCaptionCue>.Pause(128),
        new AnimationBeat<SpaceColonyCaptionTyping, SpaceColonyCaptionCue>.Event(SpaceColonyCaptionCue.StartFadeOut),
    ];
}
