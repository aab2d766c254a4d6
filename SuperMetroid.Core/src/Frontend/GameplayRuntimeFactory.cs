/*
 * Builds a gameplay runtime from a start description. It first checks that selected-game options
 * are present exactly when the purpose is SelectedGame, then copies the language, controller
 * bindings and the moonwalk and icon-cancel flags into the new runtime.
 */
using SuperMetroid.Core.Runtime;

namespace SuperMetroid.Core.Frontend;

internal static partial class GameplayRuntimeFactory {
    internal static SuperMetroidRuntime Create(GameplayRuntimeStart start) {
        Ensure.NotNull(start, nameof(start));
        // For example, SelectedGame with null options makes both sides true and throws the
        // "requires" message. Any other purpose with options makes both sides false and throws
        // "takes no".
        if ((start.Purpose == GameplayRuntimePurpose.SelectedGame) ==
            (start.Selected == null))
            throw new ArgumentException(
                $"A {start.Purpose} runtime start " +
                $"{(start.Selected == null ? "requires" : "takes no")} selected-game options.",
                nameof(start));
        SuperMetroidRuntime runtime = new(
            start.Assists,
            start.Artwork.Gameplay,
            start.Carryover);
        SelectedGameplayOptions? selected = start.Selected;
        // Without options, the runtime keeps the values its constructor set.
        if (selected != null) {
            runtime.Language = selected.Language;
            runtime.Options.ControllerBindings = selected.ControllerBindings;
            runtime.Options.MoonwalkEnabled = selected.MoonwalkEnabled;
            runtime.Options.IconCancelEnabled = selected.IconCancelEnabled;
        }
        return runtime;
    }
}
