/*
 * Builds the typed-text animation catalog for the three completion messages from their spellings.
 * Each message shows one more letter per beat. It then raises a cue that leads on to the next step
 * and holds the finished text. The clear-time message first raises one cue per clear-time column,
 * then the cue for the move to the credits. Letters and Typings give other code the letter count
 * and every partial state.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.Ending;

[StateGraphCatalog]
internal static partial class EndingTextAnimations
{
    internal static CinematicAnimations<EndingTypedText, EndingTextTyping, EndingSceneCue> Texts { get; } = Create();

    internal const EndingSpriteFamily Family = EndingSpriteFamily.EndingCompletionText;

    // blanks are not counted as letters
    internal static int Letters(EndingTypedText text) =>
        EndingTypedTextDefinitions.Spellings[text].Count(letter => letter != ' ');

    /// <summary>
    /// Every partial state from one letter up to all of them, in order; for example "AB C" gives
    /// typings of 1, 2 and 3 letters. A spelling with no letters gives an empty list.
    /// </summary>
    internal static IReadOnlyList<EndingTextTyping> Typings(EndingTypedText text) =>
        [.. Enumerable.Range(1, Letters(text)).Select(letters => new EndingTextTyping(text, letters))];

    private static CinematicAnimations<EndingTypedText, EndingTextTyping, EndingSceneCue> Create()
    {
        // The cues chain the messages: OperationWas spawns the completed text,
        // CompletedSuccessfully spawns the clear time, and ClearTime ends by moving on to the
        // credits.
        var segments = new Dictionary<EndingTypedText, AnimationBeat<EndingTextTyping, EndingSceneCue>[]>
        {
            [EndingTypedText.OperationWas] =
            [
                ..Typing(EndingTypedText.OperationWas),
                CinematicBeats<EndingTextTyping, EndingSceneCue>.Raise(EndingSceneCue.SpawnCompletedText),
                CinematicBeats<EndingTextTyping, EndingSceneCue>.Hold(Whole(EndingTypedText.OperationWas))
            ],
            [EndingTypedText.CompletedSuccessfully] =
            [
                ..Typing(EndingTypedText.CompletedSuccessfully),
                CinematicBeats<EndingTextTyping, EndingSceneCue>.Raise(EndingSceneCue.SpawnClearTime),
                CinematicBeats<EndingTextTyping, EndingSceneCue>.Hold(Whole(EndingTypedText.CompletedSuccessfully))
            ],
            [EndingTypedText.ClearTime] =
            [
                ..Typing(EndingTypedText.ClearTime),
                ..ClearTimeColumnsSpawning(),
                CinematicBeats<EndingTextTyping, EndingSceneCue>.Raise(EndingSceneCue.TransitionToCredits),
                CinematicBeats<EndingTextTyping, EndingSceneCue>.Hold(Whole(EndingTypedText.ClearTime))
            ]
        };
        // Every text plays through its own segment and then holds its last picture.
        return new CinematicAnimations<EndingTypedText, EndingTextTyping, EndingSceneCue>(
            segments,
            plays => segments.Keys.ToDictionary(text => text, text =>
                plays.Through(text, AnimationEnd.Holds)));
    }

    // each clear-time column is raised in turn; the last one is shown longer before the transition
    private static IEnumerable<AnimationBeat<EndingTextTyping, EndingSceneCue>> ClearTimeColumnsSpawning() =>
        EndingTypedTextDefinitions.ClearTimeColumns
            .SelectMany((column, place) =>
            {
                // place is the zero-based index that SelectMany passes in; with three columns the
                // shows last 8, 8 and 128.
                var last = place + 1 == EndingTypedTextDefinitions.ClearTimeColumns.Count;
                return new[]
                {
                    CinematicBeats<EndingTextTyping, EndingSceneCue>.Raise(column),
                    CinematicBeats<EndingTextTyping, EndingSceneCue>.Show(Whole(EndingTypedText.ClearTime),
                        last ? 128 : 8)
                };
            });

    /// <summary>
    /// The state with every letter shown, used for the holds and the column shows.
    /// </summary>
    private static EndingTextTyping Whole(EndingTypedText text) => new(text, Letters(text));

    // one beat per letter, skipping blanks; the last letter of a word is shown longer
    private static IEnumerable<AnimationBeat<EndingTextTyping, EndingSceneCue>> Typing(EndingTypedText text)
    {
        var spelling = EndingTypedTextDefinitions.Spellings[text];
        // Blanks are not counted, so the Nth beat shows the same letter count as the Nth entry of
        // Typings.
        var letters = 0;
        for (var place = 0; place < spelling.Length; place++)
        {
            if (spelling[place] == ' ') continue;
            letters++;
            // For "AB C", A lasts 8, B lasts 15 because a blank follows it, and C lasts 15 because
            // it ends the spelling.
            var wordEnd = place + 1 == spelling.Length || spelling[place + 1] == ' ';
            yield return CinematicBeats<EndingTextTyping, EndingSceneCue>.Show(
                new EndingTextTyping(text, letters), wordEnd ? 15 : 8);
        }
    }
}
