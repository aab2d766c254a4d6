/*
 * Commands inverts Words, so TryDecode maps a raw word back to End or LineStart.
 */
using System.Collections.Frozen;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

internal static partial class EscapeTypewriterControlWords
{
    /// <summary>
    /// Delay appears in neither table, so TryDecode never returns it.
    /// </summary>
    internal const int Delay = 1;
    private const int End = 0x0000;
    private const int LineStart = 0x000D;

    internal static readonly FrozenDictionary<EscapeTypewriterCommand, int> Words = new Dictionary<EscapeTypewriterCommand, int>
    {
        [EscapeTypewriterCommand.End] = End,
        [EscapeTypewriterCommand.LineStart] = LineStart
    }.ToFrozenDictionary();

    /// <summary>
    /// ToFrozenDictionary throws if two commands share a word, which keeps decoding unambiguous.
    /// </summary>
    private static readonly FrozenDictionary<int, EscapeTypewriterCommand> Commands =
        Words.ToFrozenDictionary(static entry => entry.Value, static entry => entry.Key);

    internal static bool TryDecode(int word, out EscapeTypewriterCommand command) =>
        Commands.TryGetValue(word, out command);
}
