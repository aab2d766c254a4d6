using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Ending;

internal readonly partial record struct EndingInventorySnapshot(
    int MaxHealth,
    int MaxReserveEnergy,
    int MaxMissiles,
    int MaxSuperMissiles,
    int MaxPowerBombs,
    SamusEquipmentFlags CollectedItems,
    SamusBeamFlags CollectedBeams);
