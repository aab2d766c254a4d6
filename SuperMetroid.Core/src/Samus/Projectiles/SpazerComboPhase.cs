namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Where a spazer combo particle is: orbiting Samus, flying up toward its point or away from it, or falling.
/// </summary>
public enum SpazerComboPhase
{
    Orbiting,
    FlyingUpTowardsPoint,
    FlyingUpAwayFromPoint,
    Falling,
    Orbit = Orbiting,
}
