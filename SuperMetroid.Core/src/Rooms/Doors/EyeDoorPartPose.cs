namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The pose of one body part of an eye door as it pulses.</summary>
public enum EyeDoorPartPose
{
    Resting,
    Swelling,
    Swollen,
}
