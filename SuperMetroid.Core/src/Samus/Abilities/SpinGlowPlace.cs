namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The spin glow place: NotSpinning, Restarting, ShowsNormalColours, Glowing.
/// </summary>
public enum SpinGlowPlace
{
    NotSpinning,
    Restarting,
    ShowsNormalColours,
    Glowing,
}
