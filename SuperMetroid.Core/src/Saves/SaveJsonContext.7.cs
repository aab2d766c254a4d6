/*
 * Declares a System.Text.Json source-generated serializer context for the save data. It covers the
 * game save and slot documents, the dictionary of slots keyed by string, and the nested documents
 * for area bosses, explored areas, map coordinates, controller, time, inventory, progression and
 * resources. It also covers the enums and flags these documents use. At build time the source
 * generator completes the empty partial class. It emits the metadata for each listed type, so
 * calls that pass this context can read and write these types without runtime reflection. Adding a
 * new type to the save format means adding an attribute here; otherwise the generated context has
 * no metadata for that type.
 */
using System.Text.Json.Serialization;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Saves;

// Each attribute registers one type, and TypeInfoPropertyName fixes the name of the generated
// metadata property for it. The names join the namespace and type with underscores, and array
// types add a trailing "A". For example, AreaId maps to SuperMetroid_Core_Progression_AreaId and
// AreaId[] maps to SuperMetroid_Core_Progression_AreaIdA. This keeps every element type and its
// array type under distinct property names.
[JsonSerializable(typeof(GameSaveJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_GameSaveJsonDocument")]
[JsonSerializable(typeof(GameSaveSlotJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_GameSaveSlotJsonDocument")]
[JsonSerializable(typeof(Dictionary<string, GameSaveSlotJsonDocument>), TypeInfoPropertyName = "System_Collections_Generic_Dictionary_string_SuperMetroid_Core_Saves_GameSaveSlotJsonDocument")]
[JsonSerializable(typeof(SaveAreaBossesJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveAreaBossesJsonDocument")]
[JsonSerializable(typeof(SaveAreaBossesJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveAreaBossesJsonDocumentA")]
[JsonSerializable(typeof(ExploredAreaJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Map_ExploredAreaJsonDocument")]
[JsonSerializable(typeof(ExploredAreaJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Map_ExploredAreaJsonDocumentA")]
[JsonSerializable(typeof(MapCoordinateJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Map_MapCoordinateJsonDocument")]
[JsonSerializable(typeof(MapCoordinateJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Map_MapCoordinateJsonDocumentA")]
[JsonSerializable(typeof(SaveControllerJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveControllerJsonDocument")]
[JsonSerializable(typeof(SaveFileHistory), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveFileHistory")]
[JsonSerializable(typeof(SaveGameTimeJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveGameTimeJsonDocument")]
[JsonSerializable(typeof(SaveInventoryJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveInventoryJsonDocument")]
[JsonSerializable(typeof(SaveProgressionJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveProgressionJsonDocument")]
[JsonSerializable(typeof(SaveResourcesJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveResourcesJsonDocument")]
[JsonSerializable(typeof(string[]), TypeInfoPropertyName = "stringA")]
[JsonSerializable(typeof(SaveStartupRoute), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SaveStartupRoute")]
[JsonSerializable(typeof(AreaId), TypeInfoPropertyName = "SuperMetroid_Core_Progression_AreaId")]
[JsonSerializable(typeof(AreaId[]), TypeInfoPropertyName = "SuperMetroid_Core_Progression_AreaIdA")]
[JsonSerializable(typeof(DefeatedBosses), TypeInfoPropertyName = "SuperMetroid_Core_Progression_DefeatedBosses")]
[JsonSerializable(typeof(ReserveTankMode), TypeInfoPropertyName = "SuperMetroid_Core_Progression_ReserveTankMode")]
[JsonSerializable(typeof(SamusBeamFlags), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SamusBeamFlags")]
[JsonSerializable(typeof(SamusEquipmentFlags), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SamusEquipmentFlags")]
[JsonSerializable(typeof(HudItem), TypeInfoPropertyName = "SuperMetroid_Core_Samus_HudItem")]
[JsonSerializable(typeof(ControllerButton), TypeInfoPropertyName = "SuperMetroid_Core_Input_ControllerButton")]
internal sealed partial class SaveJsonContext : JsonSerializerContext;
