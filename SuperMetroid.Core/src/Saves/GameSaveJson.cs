using System.Text.Json;

namespace SuperMetroid.Core.Saves;

/// <summary>
/// JSON document for the <c>gameSave</c> clean-room save slot.
/// </summary>
public sealed partial record GameSaveSlotJsonDocument(
    SaveGameTimeJsonDocument? GameTimeFrames,
    int LastSaveIndex,
    SaveProgressionJsonDocument? Progression,
    SaveInventoryJsonDocument? Inventory,
    SaveResourcesJsonDocument? Resources,
    SaveControllerJsonDocument? Controller);

