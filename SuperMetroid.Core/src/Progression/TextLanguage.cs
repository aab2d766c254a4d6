namespace SuperMetroid.Core.Progression;

/// <summary>The language of the game's text.</summary>
public enum TextLanguage
{
    English,
    Japanese,
}
