using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.Title;

/// <summary>
/// Title sequence card data: the ordered definitions, and their typing segments derived from the display timing.
/// </summary>
internal static partial class TitleCards
{
    /// <summary>Gets the cards, in the sequence's order.</summary>
    internal static IReadOnlyList<TitleCardDefinition> All { get; } =
    [
        TitleCardDefinitions.Year,
        TitleCardDefinitions.Nintendo,
        TitleCardDefinitions.Presents,
        TitleCardDefinitions.MetroidThree,
    ];

    /// <summary>Gets the typing segments, keyed by card, derived from the definitions.</summary>
    internal static AnimationSegments<TitleCard, TitleCardTyping, TitleCardCue> Segments { get; } = new (
        All.ToDictionary(card => card.Card, Typed),
        All.Select(card => card.Card));

    /// <summary>Gets a card's typing as one animation.</summary>
    internal static Animation<TitleCard> Typing(TitleCardDefinition card) =>
        new ([Segments.Whole(Ensure.NotNull(card).Card)], AnimationEnd.Stops);

    /// <summary>Gets a card's typing, each of its frames a beat of its own.</summary>
    internal static IReadOnlyList<TitleCardTyping> Typings(TitleCardDefinition card)
    {
        // Letters counts 1 to the text's length, so no frame shows zero letters, and empty text
        // yields no typing frames.
        return [.. Enumerable.Range(1, Ensure.NotNull(card).Text.Length).Select(letters => new TitleCardTyping(card.Card, letters))];
    }

    private static AnimationBeat<TitleCardTyping, TitleCardCue>[] Typed(TitleCardDefinition card)
    {
        var beats = new List<AnimationBeat<TitleCardTyping, TitleCardCue>>();
        // A zero or negative opening adds no pause beat.
        if (card.OpeningFrames > 0)
        {
            beats.Add(new AnimationBeat<TitleCardTyping, TitleCardCue>.Pause(card.OpeningFrames));
        }

        foreach (var typing in Typings(card))
        {
            // Every frame but the last dwells LetterFrames, and the full text dwells HoldFrames,
            // so the hold follows typing. "1994" runs a 60-frame pause, 3 × 8 = 24 typing frames,
            // then 45 on "1994": 129 frames.
            var dwell = typing.Letters < card.Text.Length ? TitleCardDefinitions.LetterFrames : card.HoldFrames;
            beats.Add(new AnimationBeat<TitleCardTyping, TitleCardCue>.Frame(typing, dwell));
        }

        // The card's own cue comes before RemoveCard.
        beats.Add(new AnimationBeat<TitleCardTyping, TitleCardCue>.Event(card.Ending));
        beats.Add(new AnimationBeat<TitleCardTyping, TitleCardCue>.Event(TitleCardCue.RemoveCard));

        return beats.ToArray();
    }
}
