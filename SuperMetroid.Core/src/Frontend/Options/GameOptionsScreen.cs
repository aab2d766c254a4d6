using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Options;

/// <summary>
/// A whole options screen: its page and, on settings pages, the effective text language.
/// </summary>
[StateGraph]
public sealed partial record GameOptionsScreen
{
    [StateGraph] private readonly GameOptionsPage page;
    /// <summary>
    /// Null only on the primary screen; every screen built by Settings carries a language.
    /// </summary>
    [StateGraph] private readonly TextLanguage? language;
    /// <summary>
    /// Only Settings and Primary call this, so a primary screen never has a language and a settings
    /// screen always has one.
    /// </summary>
    private GameOptionsScreen(GameOptionsPage page, TextLanguage? language)
    {
        this.page = page;
        this.language = language;
    }
    /// <summary>The selected options page.</summary>
    public GameOptionsPage Page => page;
    /// <summary>The effective language of a settings page, absent on primary.</summary>
    public TextLanguage? Language => language;
    /// <summary>Creates a nonprimary screen whose rows use an effective language.</summary>
    public static GameOptionsScreen Settings(GameOptionsPage page, TextLanguage language)
    {
        // Controller and Special are the only settings pages. Primary and any value outside the
        // enum, such as one cast from an integer, throw.
        switch (page)
        {
            case GameOptionsPage.Controller:
            case GameOptionsPage.Special:
                return new GameOptionsScreen(page, language);
            case GameOptionsPage.Primary:
                throw new ArgumentOutOfRangeException(
                    nameof(page), page, "The primary page is no settings page.");
            default:
                throw new ArgumentOutOfRangeException(nameof(page), page, "The primary page is no settings page.");
        }
    }
    /// <summary>Creates the screen shown for a page; the primary page always gives <see cref="Primary"/>.</summary>
    public static GameOptionsScreen Shown(GameOptionsPage page, TextLanguage language)
        => page == GameOptionsPage.Primary ? Primary : Settings(page, language);
    /// <summary>The primary options screen, which has no effective language.</summary>
    public static GameOptionsScreen Primary { get; } = new(GameOptionsPage.Primary, null);
    /// <summary>
    /// Every reachable options screen.
    /// </summary>
    public static IReadOnlyList<GameOptionsScreen> All { get; } =
    [
        Primary,
        Settings(GameOptionsPage.Controller, TextLanguage.English),
        Settings(GameOptionsPage.Controller, TextLanguage.Japanese),
        Settings(GameOptionsPage.Special, TextLanguage.English),
        Settings(GameOptionsPage.Special, TextLanguage.Japanese)
    ];
}
