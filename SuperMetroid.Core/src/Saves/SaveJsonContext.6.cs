/*
 * Declares a System.Text.Json source-generation context for the save-file model. The listed types
 * are the top-level save document, per-slot documents, map, boss, inventory, resource, controller
 * and time sections, and the progression enums and flags. A string-keyed dictionary of slot
 * documents is also listed. The class body is empty and partial because the JSON source generator
 * fills it in at compile time. Serializer calls that pass this context, or one of its generated
 * type-info properties, use that metadata instead of reflection.
 */
using System.Text.Json.Serialization;

using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Saves;

// Each TypeInfoPropertyName sets the name of the generated property for that type. The name is the
// namespace-qualified type name with dots replaced by underscores, and arrays add a trailing "A",
// as in SuperMetroid_Core_Map_MapCoordinateJsonDocumentA for MapCoordinateJsonDocument[]. This
// keeps names distinct even when two types share a simple name, and keeps an array's name apart
// from its element's. A new save type that is serialized directly through this context needs its
// own attribute here, or the context has no metadata for it.
[JsonSerializable(typeof(ControllerButton), TypeInfoPropertyName = "SuperMetroid_Core_Input_ControllerButton")]
[JsonSerializable(typeof(GameSaveJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_GameSaveJsonDocument")]
[JsonSerializable(typeof(GameSaveSlotJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_GameSaveSlotJsonDocument")]
[JsonSerializable(typeof(ExploredAreaJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Map_ExploredAreaJsonDocument")]
[JsonSerializable(typeof(ExploredAreaJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Map_ExploredAreaJsonDocumentA")]
[JsonSerializable(typeof(MapCoordinateJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Map_MapCoordinateJsonDocument")]
[JsonSerializable(typeof(MapCoordinateJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Map_MapCoordinateJsonDocumentA")]
[JsonSerializable(typeof(SaveAreaBossesJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveAreaBossesJsonDocument")]
[JsonSerializable(typeof(SaveAreaBossesJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveAreaBossesJsonDocumentA")]
[JsonSerializable(typeof(SaveControllerJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveControllerJsonDocument")]
[JsonSerializable(typeof(SaveFileHistory), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveFileHistory")]
[JsonSerializable(typeof(SaveGameTimeJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveGameTimeJsonDocument")]
[JsonSerializable(typeof(SaveInventoryJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveInventoryJsonDocument")]
[JsonSerializable(typeof(SaveProgressionJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveProgressionJsonDocument")]
[JsonSerializable(typeof(SaveResourcesJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveResourcesJsonDocument")]
[JsonSerializable(typeof(AreaId), TypeInfoPropertyName = "SuperMetroid_Core_Progression_AreaId")]
[JsonSerializable(typeof(AreaId[]), TypeInfoPropertyName = "SuperMetroid_Core_Progression_AreaIdA")]
[JsonSerializable(typeof(DefeatedBosses), TypeInfoPropertyName = "SuperMetroid_Core_Progression_DefeatedBosses")]
[JsonSerializable(typeof(HudItem), TypeInfoPropertyName = "SuperMetroid_Core_Samus_HudItem")]
[JsonSerializable(typeof(ReserveTankMode), TypeInfoPropertyName = "SuperMetroid_Core_Progression_ReserveTankMode")]
[JsonSerializable(typeof(SamusBeamFlags), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SamusBeamFlags")]
[JsonSerializable(typeof(SamusEquipmentFlags), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SamusEquipmentFlags")]
[JsonSerializable(typeof(SaveStartupRoute), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SaveStartupRoute")]
[JsonSerializable(typeof(Dictionary<string, GameSaveSlotJsonDocument>), TypeInfoPropertyName = "System_Collections_Generic_Dictionary_string_SuperMetroid_Core_Saves_GameSaveSlotJsonDocument")]
[JsonSerializable(typeof(string[]), TypeInfoPropertyName = "stringA")]
internal sealed partial class SaveJsonContext : JsonSerializerContext;
