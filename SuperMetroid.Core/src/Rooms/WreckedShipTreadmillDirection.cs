namespace SuperMetroid.Core.Rooms;

/// <summary>The way the Wrecked Ship treadmill runs.</summary>
public enum WreckedShipTreadmillDirection
{
    Leftwards,
    Rightwards,
}
