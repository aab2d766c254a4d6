namespace SuperMetroid.Core.Fx;

/// <summary>Whether the x-ray visor animates in a room.</summary>
public enum RoomVisorAnimation
{
    Animated,
}
