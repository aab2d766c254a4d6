/*
 * Bit helpers for ControllerButton: a mask of the twelve real buttons, excluding None and
 * Platform, and an overlap test.
 */
namespace SuperMetroid.Core.Input;

public static partial class ControllerButtons
{
   public const ControllerButton All = ControllerButton.Up | ControllerButton.Down | ControllerButton.Left | ControllerButton.Right
      | ControllerButton.Start | ControllerButton.Select | ControllerButton.A | ControllerButton.B | ControllerButton.X | ControllerButton.Y | ControllerButton.L | ControllerButton.R;

   /// <summary>
   /// True when input and buttons share any bit; a zero mask always gives false.
   /// </summary>
   public static bool HasAny(this ControllerButton input, ControllerButton buttons) => (input & buttons) != 0;
}
