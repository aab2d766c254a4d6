namespace SuperMetroid.Core.Progression;

/// <summary>The beam specials Samus has, each selectable on its own.</summary>
[Flags]
public enum SamusBeamFlags
{
    None = 0,
    Wave = 1 << 0,
    Ice = 1 << 1,
    Spazer = 1 << 2,
    Plasma = 1 << 3,
    Charge = 1 << 4,
}
