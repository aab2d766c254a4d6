namespace SuperMetroid.Core.Frontend.CeresCinematics;

public static partial class SpaceColonyCaptionDefinitions
{
    public const string Text = "SPACE COLONY";
    /// <summary>
    /// Positions step through the text with the space counted, so 'Y' sits at 80 + 11 × 8 = 168.
    /// </summary>
    internal const int FirstLetterLeft = 80;
    internal const int LetterAdvance = 8;
    public const int Top = 192;
    public const int JapaneseLeft = 96;
    public const int JapaneseTop = 208;

    // "SPACE COLONY" is twelve characters with one space; the caption types the eleven letters.
    public static int LetterCount => Text.Length - 1;
}
