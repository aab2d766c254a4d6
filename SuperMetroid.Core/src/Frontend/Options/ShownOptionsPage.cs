/*
 * Holds the persistent option values for the viewed page and language and turns them into the
 * frame names to draw. Frames puts the page frame first for every defined page, then adds the
 * primary language frame, one label frame per controller action, or the two special toggle frames.
 */
using SuperMetroid.Core.Frontend.Options.Artwork;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using System.Linq;

namespace SuperMetroid.Core.Frontend.Options;

/// <summary>
/// The persistent options state shown for a viewed page and effective text
/// language.
/// </summary>
[StateGraph]
internal sealed partial record ShownOptionsPage(GameOptionsPage Page,
    TextLanguage Language,
    [StateGraph] ControllerBindings Bindings,
    bool IconCancelEnabled,
    bool MoonwalkEnabled)
{
    /// <summary>
    /// Primary ignores Language and gives the shared Primary screen; other pages keep it for the
    /// page name suffix.
    /// </summary>
    internal GameOptionsScreen Screen => GameOptionsScreen.Shown(Page, Language);

    /// <summary>
    /// Enum values outside the three pages throw instead of returning an empty list.
    /// </summary>
    internal string[] Frames() => Page switch
    {
        GameOptionsPage.Primary => [
            GameOptionsNames.PageFrame(Screen),
            GameOptionsNames.LanguageFrame(Language)
        ],
        GameOptionsPage.Controller => [
            GameOptionsNames.PageFrame(Screen),
            .. GameOptionsPageRows.ControllerActions
                .Select(action => GameOptionsNames.ControllerLabelFrame(
                    action, LabelledBinding(action)))
        ],
        GameOptionsPage.Special => [
            GameOptionsNames.PageFrame(Screen),
            GameOptionsNames.ToggleFrame(Screen, GameOptionsToggle.IconCancel, IconCancelEnabled),
            GameOptionsNames.ToggleFrame(Screen, GameOptionsToggle.Moonwalk, MoonwalkEnabled)
        ],
        _ => throw new InvalidOperationException($"Undefined options page {Page}.")
    };

    /// <summary>
    /// The bound button's label becomes the last part of the controller frame.
    /// </summary>
    private ControllerButton LabelledBinding(ControllerAction action) => Bindings[action];
}
