namespace SuperMetroid.Core.Enemies.WreckedShip;

/// <summary>What one step of the ghost's flicker does to its visibility.</summary>
public enum WreckedShipGhostFlickerVisibility
{
    Unchanged,
    Shown
}
