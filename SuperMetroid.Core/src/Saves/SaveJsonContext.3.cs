/*
 * Registers the save-game JSON document types with the System.Text.Json source generator, along
 * with the enums, arrays and slot dictionary they hold, so serialization metadata for them is
 * built at compile time instead of through runtime reflection. The class body is empty because the
 * generator writes the rest of this partial class, including one JsonTypeInfo property for each
 * attribute. Code that reads or writes a save passes the matching property, such as the one for
 * GameSaveJsonDocument, to JsonSerializer. Listing the nested types as well gives each of them a
 * fixed, predictable property name.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Saves;

// Each TypeInfoPropertyName sets the name of the generated property. The pattern is a
// namespace-qualified name with dots turned into underscores, plus a trailing A for arrays, so
// SaveAreaBossesJsonDocument[] becomes SuperMetroid_Core_Saves_SaveAreaBossesJsonDocumentA. Names
// must stay unique within the context, since two entries with the same name would produce clashing
// generated members.
[JsonSerializable(typeof(AreaId), TypeInfoPropertyName = "SuperMetroid_Core_Progression_AreaId")]
[JsonSerializable(typeof(AreaId[]), TypeInfoPropertyName = "SuperMetroid_Core_Progression_AreaIdA")]
[JsonSerializable(typeof(SaveProgressionJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveProgressionJsonDocument")]
[JsonSerializable(typeof(DefeatedBosses), TypeInfoPropertyName = "SuperMetroid_Core_Progression_DefeatedBosses")]
[JsonSerializable(typeof(SaveAreaBossesJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveAreaBossesJsonDocument")]
[JsonSerializable(typeof(SaveAreaBossesJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveAreaBossesJsonDocumentA")]
[JsonSerializable(typeof(SamusBeamFlags), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SamusBeamFlags")]
[JsonSerializable(typeof(SamusEquipmentFlags), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SamusEquipmentFlags")]
[JsonSerializable(typeof(ReserveTankMode), TypeInfoPropertyName = "SuperMetroid_Core_Progression_ReserveTankMode")]
[JsonSerializable(typeof(HudItem), TypeInfoPropertyName = "SuperMetroid_Core_Samus_HudItem")]
[JsonSerializable(typeof(SaveResourcesJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveResourcesJsonDocument")]
[JsonSerializable(typeof(SaveInventoryJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveInventoryJsonDocument")]
[JsonSerializable(typeof(SaveGameTimeJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveGameTimeJsonDocument")]
[JsonSerializable(typeof(SaveControllerJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveControllerJsonDocument")]
[JsonSerializable(typeof(ControllerButton), TypeInfoPropertyName = "SuperMetroid_Core_Input_ControllerButton")]
[JsonSerializable(typeof(SaveStartupRoute), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SaveStartupRoute")]
[JsonSerializable(typeof(SaveFileHistory), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveFileHistory")]
[JsonSerializable(typeof(GameSaveSlotJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_GameSaveSlotJsonDocument")]
[JsonSerializable(typeof(string[]), TypeInfoPropertyName = "stringA")]
[JsonSerializable(typeof(Dictionary<string, GameSaveSlotJsonDocument>), TypeInfoPropertyName = "System_Collections_Generic_Dictionary_string_SuperMetroid_Core_Saves_GameSaveSlotJsonDocument")]
[JsonSerializable(typeof(GameSaveJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_GameSaveJsonDocument")]
[JsonSerializable(typeof(MapCoordinateJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Map_MapCoordinateJsonDocument")]
[JsonSerializable(typeof(MapCoordinateJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Map_MapCoordinateJsonDocumentA")]
[JsonSerializable(typeof(ExploredAreaJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Map_ExploredAreaJsonDocument")]
[JsonSerializable(typeof(ExploredAreaJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Map_ExploredAreaJsonDocumentA")]
internal sealed partial class SaveJsonContext : JsonSerializerContext
{
}
