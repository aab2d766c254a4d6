/*
 * Maps each game-over text element to a 16-bit pointer value and looks one up on request,
 * rejecting any element the table lacks.
 */
using SuperMetroid.AssetExtraction.Frontend.GameOver;

namespace SuperMetroid.AssetExtraction.Frontend;

static partial class GameOverTextSourceDefinitions
{
    /// <summary>
    /// Holds five elements; Pointer throws for any other value.
    /// </summary>
    internal static IReadOnlyDictionary<GameOverTextElement, ushort> Pointers { get; } =
        new Dictionary<GameOverTextElement, ushort>
        {
            [GameOverTextElement.Title] = 0x92DC,
            [GameOverTextElement.Objective] = 0x9304,
            [GameOverTextElement.Prompt] = 0x9334,
            [GameOverTextElement.ReturnToGame] = 0x934C,
            [GameOverTextElement.ReturnToTitle] = 0x93A0,
        };
}

/// <summary>
/// The game-over screen's message pointers, by element.
/// </summary>
public static partial class GameOverTextSources
{
    /// The pointer table's value for an element.
    public static ushort Pointer(GameOverTextElement element)
    {
        // This check comes first so that an unlisted element fails with an
        // ArgumentOutOfRangeException carrying the value, not a KeyNotFoundException from the
        // indexer.
        if (!GameOverTextSourceDefinitions.Pointers.ContainsKey(element))
            throw new ArgumentOutOfRangeException(nameof(element), element, "Not a game-over text element.");
        return GameOverTextSourceDefinitions.Pointers[element];
    }
}
