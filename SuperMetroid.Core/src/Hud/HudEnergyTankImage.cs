namespace SuperMetroid.Core.Hud;

/// <summary>
/// The full or empty energy-tank square.
/// </summary>
public sealed partial record HudEnergyTankImage(HudEnergyTank Tank) : HudImage
{
    public HudEnergyTank Tank { get; init; } = Tank;

    /// <summary>
    /// The suffix comes from the key table, so Full gives Hud.EnergyTank.Full.
    /// </summary>
    public override string FrameName => "Hud.EnergyTank." + HudEnergyTankKeys.Installed.Of(Tank);
}
