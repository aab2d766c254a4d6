namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// Which caption the space colony's title types: the English letters alone, or with the katakana
/// line below them, which is what a Japanese game shows.
/// </summary>
public enum SpaceColonyCaptionText
{
    English,
    WithKatakana,

    Japanese = WithKatakana,
}
