/*
 * Wraps one energy-counter numeral, passed through Ensure.BetweenInclusive with bounds 0 and 9, as
 * a HUD image.
 */
namespace SuperMetroid.Core.Hud;

/// <summary>An energy-display digit, 0 through 9.</summary>
public sealed partial record HudEnergyDigitImage : HudImage
{
    public HudEnergyDigitImage(int Numeral)
    {
        this.Numeral = Ensure.BetweenInclusive(0, 9, Numeral);
    }

    public int Numeral { get; }

    /// <summary>
    /// A numeral of 3 gives the frame name Hud.EnergyDigit.3.
    /// </summary>
    public override string FrameName => $"Hud.EnergyDigit.{Numeral}";

    public void Deconstruct(out int Numeral)
    {
        Numeral = this.Numeral;
    }
}
