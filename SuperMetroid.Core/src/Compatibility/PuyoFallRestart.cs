namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Puyo falling under room gravity: once enough whole marks have been stepped,
/// the fall starts over.
/// </summary>
internal static partial class PuyoFallRestart
{
    /// <summary>Stepped whole marks from which the fall starts over.</summary>
    private const int RestartMarks = 128;

    /// <summary>
    /// Exactly 128 marks already starts over, while 127 continues the fall.
    /// </summary>
    internal static bool StartsOver(int steppedWholeMarks) => steppedWholeMarks >= RestartMarks;
}
