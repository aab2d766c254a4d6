using System;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// Any value besides the two named directions throws, so undefined enum values never come back
/// reversed.
/// </summary>
public static partial class RotationDirectionTurns
{
    #region Turning around

    // The same turning, the other way.
    public static RotationDirection Reversed(this RotationDirection direction) => direction switch
    {
        RotationDirection.Clockwise        => RotationDirection.Counterclockwise,
        RotationDirection.Counterclockwise => RotationDirection.Clockwise,
        _ => throw new ArgumentOutOfRangeException(nameof(direction), direction, "Not a rotation direction.")
    };

    #endregion
}
