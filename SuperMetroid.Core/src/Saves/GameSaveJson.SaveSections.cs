using System.Collections.Immutable;
using System.Text.Json;

namespace SuperMetroid.Core.Saves;

/// <summary>
/// JSON document for the <c>setup</c> section of a clean-room save slot.
/// </summary>
public sealed record SaveAreaBossesJsonDocument(
    bool DefeatedBosses);

/// <summary>
/// JSON document for the <c>progression</c> section of a clean-room save slot.
/// </summary>
public sealed partial record SaveProgressionJsonDocument(
    bool DefeatedBoss,
    IReadOnlyList<bool> DefeatedBosses,
    int ExplorationMap,
    IReadOnlyList<SaveAreaBossesJsonDocument> ExplorationAreaBosses,
    SuperMetroid.Core.Map.ExploredAreaJsonDocument[] ExploredArea);

/// <summary>
/// JSON document for the <c>controller</c> section of a clean-room save slot.
/// </summary>
public sealed record SaveControllerJsonDocument(
    SuperMetroid.Core.Input.ControllerButton ControllerButtons);

/// <summary>
/// JSON document for the <c>resources</c> section of a clean-room save slot.
/// </summary>
public sealed record SaveResourcesJsonDocument(
    int Health,
    int MaxHealth,
    int AutoReserveHealth,
    int ManualReserveHealth,
    int MaxAutoReserveHealth,
    int MaxManualReserveHealth,
    SuperMetroid.Core.Progression.ReserveTankMode ReserveTankMode,
    int Missiles,
    int MaxMissiles,
    int SuperMissiles,
    int MaxSuperMissiles,
    int PowerBombs,
    int MaxPowerBombs);

/// <summary>
/// JSON document for the <c>inventory</c> section of a clean-room save slot.
/// </summary>
public sealed record SaveInventoryJsonDocument(
    SuperMetroid.Core.Progression.SamusEquipmentFlags CollectedItems,
    SuperMetroid.Core.Progression.SamusEquipmentFlags EquippedItems,
    SuperMetroid.Core.Progression.SamusBeamFlags CollectedBeams,
    SuperMetroid.Core.Progression.SamusBeamFlags EquippedBeams);

/// <summary>
/// JSON document for the <c>gameTime</c> section of a clean-room save slot.
/// </summary>
public sealed record SaveGameTimeJsonDocument(
    int Hours,
    int Minutes,
    int Seconds,
    int Frames);
