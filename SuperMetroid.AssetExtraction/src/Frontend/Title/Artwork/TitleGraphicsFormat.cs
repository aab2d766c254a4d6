using SuperMetroid.Core.Frontend.Title;

namespace SuperMetroid.AssetExtraction.Frontend.Title.Artwork;

/// <summary>
/// The frames the title's artwork holds: one whole frame for each title sprite, and one for each
/// typing step of each title card.
/// </summary>
internal static partial class TitleGraphicsFormat
{
    /// <summary>Every title sprite, in declared order.</summary>
    internal static IReadOnlyList<TitleSprite> Sprites { get; } = Enum.GetValues<TitleSprite>();

    /// <summary>Every card's typings, card after card in the sequence's order.</summary>
    internal static IReadOnlyList<TitleCardTyping> Typings { get; } =
        [.. TitleCards.All.SelectMany(card => TitleCards.Typings(card))];
}
