namespace SuperMetroid.Core.Frontend.Title;

/// <summary>
/// SuperMetroidLogo is the default value, so an unset sprite is the logo.
/// </summary>
public enum TitleSprite
{
    SuperMetroidLogo,
    NintendoCopyright,
}
