namespace SuperMetroid.Core.Input;

/// <summary>
/// The physical buttons of the controller, held together as flags, in the documented order: the pad,
/// Start, Select, then the face buttons and the shoulders.
/// </summary>
[Flags]
public enum ControllerButton
{
   None = 0,
   Up = 1 << 0,
   Down = 1 << 1,
   Left = 1 << 2,
   Right = 1 << 3,
   Start = 1 << 4,
   Select = 1 << 5,
   A = 1 << 6,
   B = 1 << 7,
   X = 1 << 8,
   Y = 1 << 9,
   L = 1 << 10,
   R = 1 << 11,
   Platform = 1 << 12,
}
