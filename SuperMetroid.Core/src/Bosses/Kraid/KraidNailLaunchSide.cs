namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The side a Kraid fingernail launches from.</summary>
public enum KraidNailLaunchSide
{
    BodySide,
    FixedLeft,
}
