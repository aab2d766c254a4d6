namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>How hard a damaging spike block hurts Samus.</summary>
public enum SpikeBlockBehavior
{
    Heavy,
    Light,
}
