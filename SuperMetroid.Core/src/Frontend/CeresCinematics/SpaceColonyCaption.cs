/*
 * Gives each caption letter's left edge on screen, counting the space so letters after it sit one
 * advance further right.
 */
namespace SuperMetroid.Core.Frontend.CeresCinematics;

public static partial class SpaceColonyCaption
{
    public static int Left(int index) => SpaceColonyCaptionDefinitions.FirstLetterLeft
        + (TextIndex(index) * SpaceColonyCaptionDefinitions.LetterAdvance);

    internal static int TextIndex(int index)
    {
        if ((uint)index >= SpaceColonyCaptionDefinitions.LetterCount) throw new ArgumentOutOfRangeException(nameof(index));
        // For example, index 5 maps to text position 6, so Left(5) is 80 + 6 × 8 = 128.
        return index + (index >= SpaceColonyCaptionDefinitions.Text.IndexOf(' ') ? 1 : 0);
    }
}
