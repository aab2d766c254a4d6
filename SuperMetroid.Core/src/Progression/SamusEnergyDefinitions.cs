namespace SuperMetroid.Core.Progression;

/// <summary>Established split-state baseline energy definitions.</summary>
internal static partial class SamusEnergyDefinitions
{
    /// <summary>Internal load-start/new-game amount, not a maximum, capacity, or tank quantity.</summary>
    internal const int StartingEnergy = 99;

    /// <summary>Established internal energy amount added by each collected tank.</summary>
    internal const int EnergyPerTank = 100;

    /// <summary>Established warning threshold.</summary>
    internal const int HealthyEnergy = 31;
}
