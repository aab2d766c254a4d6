/*
 * Pairs each game-over screen text element with a position in character cells and its display
 * string, and exposes them in a fixed load order. All maps LoadOrder through Get, so the sequence
 * follows LoadOrder rather than enum declaration order.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.GameOver;

public static partial class GameOverTexts
{
    /// <summary>
    /// The order of this list sets the order in which All yields streams; the list is passed
    /// through Ensure.EveryMemberOnce before use.
    /// </summary>
    private static readonly IReadOnlyList<GameOverTextElement> LoadOrder =
        Ensure.EveryMemberOnce([
            GameOverTextElement.Title,
            GameOverTextElement.Objective,
            GameOverTextElement.Prompt,
            GameOverTextElement.ReturnToGame,
            GameOverTextElement.ReturnToTitle,
        ]);

    /// <summary>
    /// Builds a new stream on each call, and any element without a case throws
    /// ArgumentOutOfRangeException, so a new enum member needs its own case here.
    /// </summary>
    internal static GameOverTextStream Get(GameOverTextElement element) =>
        element switch
        {
            GameOverTextElement.Title => new(element,
                new Position16<CharacterCells>(11, 5),
                "GAME OVER"),
            GameOverTextElement.Objective => new(element,
                new Position16<CharacterCells>(5, 14),
                "FIND THE METROID LARVA"),
            GameOverTextElement.Prompt => new(element,
                new Position16<CharacterCells>(10, 16),
                "TRY AGAIN"),
            GameOverTextElement.ReturnToGame => new(element,
                new Position16<CharacterCells>(7, 19),
                "YES - RETURN TO GAME"),
            GameOverTextElement.ReturnToTitle => new(element,
                new Position16<CharacterCells>(7, 23),
                "NO - GO TO TITLE"),
            _ => throw new System.ArgumentOutOfRangeException(nameof(element)),
        };

    /// <summary>
    /// Select is lazy, so each enumeration calls Get again and yields fresh stream objects.
    /// </summary>
    public static IEnumerable<GameOverTextStream> All =>
        LoadOrder.Select(Get);
}
