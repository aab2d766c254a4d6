/*
 * Chooses which button glyph a message shows for a binding, and looks up a message's panel
 * binding.
 */
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Hud;

public static partial class GameplayMessageButtons
{
    /// <summary>
    /// Returns the first button in `GlyphOrder` whose bit is set in the binding. For a binding of
    /// several buttons, the earliest in that order wins; with none set, it returns `None`.
    /// </summary>
    public static ControllerButton Shown(ControllerButton binding)
    {
        foreach (ControllerButton candidate in GameplayMessageBoxDefinitions.Buttons.GlyphOrder)
        {
            if ((binding & candidate) != 0)
                return candidate;
        }

        return ControllerButton.None;
    }

    public static GameplayMessagePanelButtonBinding? PanelBinding(GameplayMessageId messageId) =>
        GameplayMessageBoxDefinitions.Message(messageId).PanelBinding;
    internal static void __StateRegister(IStateGraphRegistry __registry)
    { if (!__registry.Begin(typeof(GameplayMessageButtons))) return; __registry.Name(typeof(GameplayMessageButtons), new StateGraphName("SuperMetroid.Core.Hud.GameplayMessageButtons")); }
}
