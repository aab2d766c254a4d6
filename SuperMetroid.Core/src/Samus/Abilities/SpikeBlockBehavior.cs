namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The spike block behavior: Heavy, Light.
/// </summary>
public enum SpikeBlockBehavior
{
    Heavy,
    Light,
}
