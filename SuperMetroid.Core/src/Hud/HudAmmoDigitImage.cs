/*
 * Wraps one ammo-counter numeral, passed through Ensure.BetweenInclusive with bounds 0 and 9, as a
 * HUD image.
 */
namespace SuperMetroid.Core.Hud;

/// <summary>An ammo-display digit, 0 through 9.</summary>
public sealed partial record HudAmmoDigitImage : HudImage
{
    public HudAmmoDigitImage(int Numeral)
    {
        this.Numeral = Ensure.BetweenInclusive(0, 9, Numeral);
    }

    public int Numeral { get; }

    /// <summary>
    /// A numeral of 7 gives the frame name Hud.AmmoDigit.7.
    /// </summary>
    public override string FrameName => $"Hud.AmmoDigit.{Numeral}";

    public void Deconstruct(out int Numeral)
    {
        Numeral = this.Numeral;
    }
}
