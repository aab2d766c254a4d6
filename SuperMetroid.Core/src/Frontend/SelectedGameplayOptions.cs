/*
 * Holds the chosen language, controller bindings and two on/off gameplay toggles as one immutable
 * record.
 */
namespace SuperMetroid.Core.Frontend;

using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;

internal sealed partial record SelectedGameplayOptions(TextLanguage Language, ControllerBindings ControllerBindings, bool MoonwalkEnabled, bool IconCancelEnabled)
{
    /// <summary>
    /// English, default bindings, both toggles off.
    /// </summary>
    internal static SelectedGameplayOptions Default { get; } = new(TextLanguage.English, ControllerBindings.Default, false, false);
}
