/*
 * Builds the artwork frame names for the options screens by joining dot-separated parts looked up
 * in the GameOptionsPresentationDefinitions tables. A page name gets a language suffix only when
 * the screen carries a language, which Primary never does. The Frame methods prefix these names
 * with an "Options." path, so the same page or toggle yields a distinct frame per language.
 */
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Options.Artwork;

[StateGraph]
public static partial class GameOptionsNames
{
    public const string BackgroundFrame = "Options.Background";

    /// <summary>
    /// For example, a Special screen in English gives PageNames[Special] + "." +
    /// LanguageNames[English], while Primary gives only its table entry.
    /// </summary>
    public static string PageName(GameOptionsScreen page)
        => Ensure.NotNull(page, nameof(page)).Language is { } language
            ? GameOptionsPresentationDefinitions.PageNames[page.Page] + "." + LanguageName(language)
            : GameOptionsPresentationDefinitions.PageNames[page.Page];

    /// <summary>
    /// Shared by PageName and LanguageFrame so both spell a language the same way.
    /// </summary>
    private static string LanguageName(TextLanguage language)
        => GameOptionsPresentationDefinitions.LanguageNames[language];

    internal static string HeadingSpriteName(GameOptionsPage page) =>
        GameOptionsPresentationDefinitions.HeadingSpriteNames[page];

    public static string ControllerLabelName(ControllerButton button) =>
        Ensure.Listed(
            GameOptionsPresentationDefinitions.ControllerLabelNames, button, nameof(button));

    public static string ToggleName(GameOptionsToggle toggle) =>
        GameOptionsPresentationDefinitions.ToggleNames[toggle];

    public static string PageFrame(GameOptionsScreen page) => "Options.Page." + PageName(page);

    public static string LanguageFrame(TextLanguage language)
        => "Options.Language." + LanguageName(language);

    /// <summary>
    /// Yields "Options.Controller.&lt;action&gt;.&lt;button label&gt;", naming the action and the
    /// button shown for it.
    /// </summary>
    public static string ControllerLabelFrame(ControllerAction action, ControllerButton button)
        => "Options.Controller."
            + GameOptionsPresentationDefinitions.ControllerActionNames[action]
            + "."
            + ControllerLabelName(button);

    /// <summary>
    /// PageName already holds the language, so an enabled toggle gives
    /// "Options.Toggle.&lt;page&gt;.&lt;language&gt;.&lt;toggle&gt;.On".
    /// </summary>
    public static string ToggleFrame(GameOptionsScreen page, GameOptionsToggle toggle, bool enabled)
        => $"Options.Toggle.{PageName(page)}.{ToggleName(toggle)}.{(enabled ? "On" : "Off")}";
}
