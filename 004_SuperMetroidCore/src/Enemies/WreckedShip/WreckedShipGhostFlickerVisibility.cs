namespace SuperMetroid.Core.Enemies.WreckedShip;

/// <summary>What a step of a ghost's flicker does to it: shows it, or leaves it as it is.</summary>
public enum WreckedShipGhostFlickerVisibility
{
    Shown,
    Unchanged,
}
