using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Saves;

/// <summary>
/// Source-generation metadata for clean-room save JSON import/export.
/// </summary>
[global::System.Text.Json.Serialization.JsonSerializable(typeof(string[]), TypeInfoPropertyName = "stringA")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(Dictionary<string, GameSaveSlotJsonDocument>), TypeInfoPropertyName = "System_Collections_Generic_Dictionary_string_SuperMetroid_Core_Saves_GameSaveSlotJsonDocument")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SuperMetroid.Core.Progression.AreaId), TypeInfoPropertyName = "SuperMetroid_Core_Progression_AreaId")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SuperMetroid.Core.Progression.AreaId[]), TypeInfoPropertyName = "SuperMetroid_Core_Progression_AreaIdA")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SaveAreaBossesJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveAreaBossesJsonDocumentA")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(ExploredAreaJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Map_ExploredAreaJsonDocumentA")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(MapCoordinateJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Map_MapCoordinateJsonDocumentA")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(ControllerButton), TypeInfoPropertyName = "SuperMetroid_Core_Input_ControllerButton")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(ExploredAreaJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Map_ExploredAreaJsonDocument")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(MapCoordinateJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Map_MapCoordinateJsonDocument")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SuperMetroid.Core.Progression.DefeatedBosses), TypeInfoPropertyName = "SuperMetroid_Core_Progression_DefeatedBosses")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(ReserveTankMode), TypeInfoPropertyName = "SuperMetroid_Core_Progression_ReserveTankMode")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SamusBeamFlags), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SamusBeamFlags")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SamusEquipmentFlags), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SamusEquipmentFlags")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SaveStartupRoute), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SaveStartupRoute")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(HudItem), TypeInfoPropertyName = "SuperMetroid_Core_Samus_HudItem")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SaveFileHistory), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveFileHistory")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(GameSaveJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_GameSaveJsonDocument")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(GameSaveSlotJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_GameSaveSlotJsonDocument")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SaveAreaBossesJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveAreaBossesJsonDocument")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SaveProgressionJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveProgressionJsonDocument")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SaveControllerJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveControllerJsonDocument")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SaveResourcesJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveResourcesJsonDocument")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SaveInventoryJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveInventoryJsonDocument")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SaveGameTimeJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveGameTimeJsonDocument")]
internal sealed partial class SaveJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
{
}
