namespace SuperMetroid.Core.Saves;

/// <summary>
/// Each resource is stored as a current value paired with its maximum.
/// </summary>
public sealed partial record SaveResourcesJsonDocument(
    int Health, int MaxHealth,
    int Missiles, int MaxMissiles,
    int SuperMissiles, int MaxSuperMissiles,
    int PowerBombs, int MaxPowerBombs,
    int ReserveEnergy, int MaxReserveEnergy
);
