using SuperMetroid.Core.Input;

namespace SuperMetroid;

/// <summary>
/// The controller read from the terminal's keys: arrows for the pad, X and Z for A and B, S and A
/// for X and Y, Q and W for the shoulders, Enter for Start, Tab for Select; Escape ends the play. A
/// terminal reports key presses, not keys held, so each press holds its button for a while, long
/// enough for the terminal's key repeat to carry a held key on.
/// </summary>
internal sealed class ConsoleKeyboard
{
    private const int HeldFrames = 20;

    private readonly Dictionary<ControllerButton, int> held = [];

    /// <summary>This frame's buttons, or null once the player pressed Escape.</summary>
    internal ControllerButton? Read()
    {
        while (Console.KeyAvailable)
        {
            ConsoleKey key = Console.ReadKey(intercept: true).Key;
            if (key == ConsoleKey.Escape)
                return null;
            ControllerButton button = key switch
            {
                ConsoleKey.UpArrow => ControllerButton.Up,
                ConsoleKey.DownArrow => ControllerButton.Down,
                ConsoleKey.LeftArrow => ControllerButton.Left,
                ConsoleKey.RightArrow => ControllerButton.Right,
                ConsoleKey.X => ControllerButton.A,
                ConsoleKey.Z => ControllerButton.B,
                ConsoleKey.S => ControllerButton.X,
                ConsoleKey.A => ControllerButton.Y,
                ConsoleKey.Q => ControllerButton.L,
                ConsoleKey.W => ControllerButton.R,
                ConsoleKey.Enter => ControllerButton.Start,
                ConsoleKey.Tab => ControllerButton.Select,
                _ => ControllerButton.None,
            };
            if (button != ControllerButton.None)
                held[button] = HeldFrames;
        }

        var buttons = ControllerButton.None;
        foreach (ControllerButton button in held.Keys.ToArray())
        {
            buttons |= button;
            if (--held[button] == 0)
                held.Remove(button);
        }
        return buttons;
    }
}
