namespace SuperMetroid.Core.Hud;

/// <summary>Frame-name key vocabulary for the HUD's tank state.</summary>
internal static partial class HudEnergyTankKeys
{
    /// <summary>
    /// The frame-name vocabulary for the tank state, exhaustive over
    /// <see cref="HudEnergyTank"/>.
    /// </summary>
    internal static InstalledKeys<HudEnergyTank> Installed { get; } = new(new Dictionary<HudEnergyTank, string>
    {
        [HudEnergyTank.Full] = nameof(HudEnergyTank.Full),
        [HudEnergyTank.Empty] = nameof(HudEnergyTank.Empty),
    });
}
