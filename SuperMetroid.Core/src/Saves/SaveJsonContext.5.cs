using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Saves;

// Source-generated JSON context for the save documents. Kept internal; it is
// an implementation detail of save serialization.

[JsonSourceGenerationOptions(
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]
[JsonSerializable(typeof(GameSaveJsonDocument))]
[JsonSerializable(typeof(GameSaveSlotJsonDocument))]
[JsonSerializable(typeof(Dictionary<string, GameSaveSlotJsonDocument>))]
[JsonSerializable(typeof(SaveFileHistory))]
[JsonSerializable(typeof(string[]))]
[JsonSerializable(typeof(ControllerButton))]
[JsonSerializable(typeof(AreaId))]
[JsonSerializable(typeof(AreaId[]))]
[JsonSerializable(typeof(HudItem))]
[JsonSerializable(typeof(DefeatedBosses))]
[JsonSerializable(typeof(ReserveTankMode))]
[JsonSerializable(typeof(SamusBeamFlags))]
[JsonSerializable(typeof(SamusEquipmentFlags))]
[JsonSerializable(typeof(SaveStartupRoute))]
[JsonSerializable(typeof(SaveAreaBossesJsonDocument))]
[JsonSerializable(typeof(SaveAreaBossesJsonDocument[]))]
[JsonSerializable(typeof(SaveControllerJsonDocument))]
[JsonSerializable(typeof(SaveGameTimeJsonDocument))]
[JsonSerializable(typeof(SaveInventoryJsonDocument))]
[JsonSerializable(typeof(SaveProgressionJsonDocument))]
[JsonSerializable(typeof(SaveResourcesJsonDocument))]
[JsonSerializable(typeof(ExploredAreaJsonDocument))]
[JsonSerializable(typeof(ExploredAreaJsonDocument[]))]
[JsonSerializable(typeof(MapCoordinateJsonDocument))]
[JsonSerializable(typeof(MapCoordinateJsonDocument[]))]
[ExcludeFromCodeCoverage]
internal sealed partial class SaveJsonContext : JsonSerializerContext;
