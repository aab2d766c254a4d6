/*
 * Supplies System.Text.Json metadata and a direct write path for GameSaveSlotJsonDocument, a save
 * slot that holds a checkpoint string, five nested documents, three values of named types and
 * three boolean flags. The property-init method describes the twelve properties to the serializer.
 * It gives the serializer typed getters, marks which members every JSON object must contain and
 * provides a way to reach each property's attributes when asked. The serialize handler bypasses
 * that metadata. It writes the same twelve members, in the same order, straight to a
 * Utf8JsonWriter: nested documents go to their own handlers and the named-type values go to
 * JsonSerializer with this context's type info. Both halves must change together when a property
 * is added, removed, renamed or reordered.
 */
#nullable enable annotations
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable CS8597 // Thrown value may be null.
namespace SuperMetroid.Core.Saves
{
    internal sealed partial class SaveJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the property set for GameSaveSlotJsonDocument against the given options. Each
        /// entry pairs a JsonPropertyInfoValues description with a call to
        /// JsonMetadataServices.CreatePropertyInfo, and the finished array is handed back for the
        /// serializer to use when reading and writing the type.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SuperMetroid_Core_Saves_GameSaveSlotJsonDocumentPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Sized for exactly the twelve entries filled below, at indices 0 through 11. Adding a
            // property means raising this count and filling the new slot; otherwise the added
            // assignment throws IndexOutOfRangeException.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[12];

            // Entry 0 describes Checkpoint as a public, non-virtual string property declared on
            // GameSaveSlotJsonDocument.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // The getter casts the boxed object back to GameSaveSlotJsonDocument and reads
                // Checkpoint. The setter throws InvalidOperationException, with a message saying
                // the property is init-only, so nothing can assign Checkpoint through this entry.
                // The reflection lookup in AttributeProviderFactory only runs when attributes are
                // requested, and it matches on the name "Checkpoint", type string and no index
                // parameters. With a null converter, the converter comes from the options.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument)obj).Checkpoint,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Checkpoint",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument).GetProperty("Checkpoint", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // CreatePropertyInfo binds the description to these options. Because JsonPropertyName
            // is null, the JSON name comes from PropertyName, after any naming policy in the
            // options is applied.
            var objectInfo0 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Marked required: during deserialization, a JSON object with no Checkpoint member
            // makes the serializer throw JsonException rather than leave the value unset.
            objectInfo0.IsRequired = true;
            // The getter and setter are flagged as not nullable. When the options respect nullable
            // annotations, writing a null Checkpoint or reading a JSON null for it fails with an
            // exception.
            objectInfo0.IsGetNullable = false;
            objectInfo0.IsSetNullable = false;
            // Checkpoint sits at index 0 here, and it is also the first member the serialize
            // handler writes. Keeping the two orders the same keeps the metadata path and the
            // direct path producing identical member order.
            properties[0] = objectInfo0;

            // Entry 1 describes Resources, typed as SaveResourcesJsonDocument. It uses the same
            // pattern as entry 0 (cast getter, throwing setter, reflection lookup by name and
            // type) with only the name and type changed.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument)obj).Resources,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Resources",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument).GetProperty("Resources", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            var objectInfo1 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Resources is required and, like Checkpoint, non-nullable on both get and set. An
            // object without it, or with a JSON null for it under annotation-respecting options,
            // fails to deserialize.
            objectInfo1.IsRequired = true;
            objectInfo1.IsGetNullable = false;
            objectInfo1.IsSetNullable = false;
            properties[1] = objectInfo1;

            // Entry 2 describes Inventory, typed as SaveInventoryJsonDocument. It is required and
            // flagged non-nullable on both sides just below.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::SuperMetroid.Core.Saves.SaveInventoryJsonDocument>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument)obj).Inventory,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Inventory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument).GetProperty("Inventory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::SuperMetroid.Core.Saves.SaveInventoryJsonDocument), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            var objectInfo2 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            objectInfo2.IsRequired = true;
            objectInfo2.IsGetNullable = false;
            objectInfo2.IsSetNullable = false;
            properties[2] = objectInfo2;

            // Entry 3 describes GameTime, typed as SaveGameTimeJsonDocument. It uses the same
            // required, non-nullable pattern as the entries before it.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::SuperMetroid.Core.Saves.SaveGameTimeJsonDocument>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument)obj).GameTime,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GameTime",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument).GetProperty("GameTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::SuperMetroid.Core.Saves.SaveGameTimeJsonDocument), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            var objectInfo3 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            objectInfo3.IsRequired = true;
            objectInfo3.IsGetNullable = false;
            objectInfo3.IsSetNullable = false;
            properties[3] = objectInfo3;

            // Entry 4 describes Controller, typed as SaveControllerJsonDocument. It is required
            // and non-nullable on get and set.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::SuperMetroid.Core.Saves.SaveControllerJsonDocument>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument)obj).Controller,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Controller",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument).GetProperty("Controller", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::SuperMetroid.Core.Saves.SaveControllerJsonDocument), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            var objectInfo4 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            objectInfo4.IsRequired = true;
            objectInfo4.IsGetNullable = false;
            objectInfo4.IsSetNullable = false;
            properties[4] = objectInfo4;

            // Entry 5 describes Progression, typed as SaveProgressionJsonDocument. It is the last
            // of the six entries, indices 0 through 5, that set both nullability flags to false.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::SuperMetroid.Core.Saves.SaveProgressionJsonDocument>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument)obj).Progression,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Progression",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument).GetProperty("Progression", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::SuperMetroid.Core.Saves.SaveProgressionJsonDocument), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            var objectInfo5 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);
            objectInfo5.IsRequired = true;
            objectInfo5.IsGetNullable = false;
            objectInfo5.IsSetNullable = false;
            properties[5] = objectInfo5;

            // Entry 6 describes ReserveMode, typed as ReserveTankMode from the Progression
            // namespace. Its JSON form is whatever the converter resolved from the options
            // produces for that type.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::SuperMetroid.Core.Progression.ReserveTankMode>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument)obj).ReserveMode,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ReserveMode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument).GetProperty("ReserveMode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::SuperMetroid.Core.Progression.ReserveTankMode), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Entries 6 through 11 set only IsRequired. Unlike entries 0 through 5, they leave
            // IsGetNullable and IsSetNullable at the values CreatePropertyInfo chose.
            var objectInfo6 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);
            // ReserveMode is still required, so an object that omits it fails to deserialize even
            // though its nullability flags are left alone.
            objectInfo6.IsRequired = true;
            properties[6] = objectInfo6;

            // Entry 7 describes HudItem, typed as HudItem from the Samus namespace. It is required
            // and its nullability flags keep their defaults.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::SuperMetroid.Core.Samus.HudItem>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument)obj).HudItem,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "HudItem",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument).GetProperty("HudItem", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::SuperMetroid.Core.Samus.HudItem), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            var objectInfo7 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);
            objectInfo7.IsRequired = true;
            properties[7] = objectInfo7;

            // Entries 8, 9 and 10 are the boolean flags MoonwalkEnabled, IconCancelEnabled and
            // JapaneseText. Each has its own getter and each is required. For example, a JSON
            // object that gives MoonwalkEnabled and IconCancelEnabled but not JapaneseText fails
            // to deserialize.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument)obj).MoonwalkEnabled,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MoonwalkEnabled",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument).GetProperty("MoonwalkEnabled", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            var objectInfo8 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info8);
            objectInfo8.IsRequired = true;
            properties[8] = objectInfo8;

            // IconCancelEnabled follows the same boolean pattern as entry 8 and lands at index 9.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument)obj).IconCancelEnabled,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IconCancelEnabled",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument).GetProperty("IconCancelEnabled", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            var objectInfo9 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info9);
            objectInfo9.IsRequired = true;
            properties[9] = objectInfo9;

            // JapaneseText is the third boolean and lands at index 10.
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument)obj).JapaneseText,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "JapaneseText",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument).GetProperty("JapaneseText", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            var objectInfo10 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info10);
            objectInfo10.IsRequired = true;
            properties[10] = objectInfo10;

            // Entry 11 describes StartupRoute, typed as SaveStartupRoute from the Progression
            // namespace. It is the final slot of the array.
            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::SuperMetroid.Core.Progression.SaveStartupRoute>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument)obj).StartupRoute,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "StartupRoute",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument).GetProperty("StartupRoute", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::SuperMetroid.Core.Progression.SaveStartupRoute), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            var objectInfo11 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info11);
            objectInfo11.IsRequired = true;
            // This assignment fills index 11, so every slot of the twelve-element array is set
            // before the method returns.
            properties[11] = objectInfo11;

            // The array order is the order in which the metadata path writes members: Checkpoint
            // at index 0 comes first and StartupRoute at index 11 comes last.
            return properties;
        }
        /// <summary>
        /// Writes one GameSaveSlotJsonDocument as a JSON object directly, without going through the
        /// property entries above. The PropName_ fields supply the member names. The three
        /// named-type values go through JsonSerializer with this context's type info, so their
        /// converters still decide how they look.
        /// </summary>
        private void SuperMetroid_Core_Saves_GameSaveSlotJsonDocumentSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument? value)
        {
            // A null slot is written as a single JSON null, and the method returns before any
            // object is opened.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Opens the object. Every path past the null check reaches the matching
            // WriteEndObject, so the writer's nesting depth stays balanced unless a nested write
            // throws partway.
            writer.WriteStartObject();

            // Checkpoint is written as a name and string value in one call, and it comes first to
            // match entry 0.
            writer.WriteString(PropName_Checkpoint, value.Checkpoint);
            // For each nested document, the name is written first and the nested handler then
            // writes the value. Each handler must therefore emit exactly one JSON value, or the
            // enclosing object is malformed.
            writer.WritePropertyName(PropName_Resources);
            SuperMetroid_Core_Saves_SaveResourcesJsonDocumentSerializeHandler(writer, value.Resources);
            writer.WritePropertyName(PropName_Inventory);
            // Inventory follows Resources, keeping the same order as entries 1 and 2.
            SuperMetroid_Core_Saves_SaveInventoryJsonDocumentSerializeHandler(writer, value.Inventory);
            writer.WritePropertyName(PropName_GameTime);
            SuperMetroid_Core_Saves_SaveGameTimeJsonDocumentSerializeHandler(writer, value.GameTime);
            writer.WritePropertyName(PropName_Controller);
            SuperMetroid_Core_Saves_SaveControllerJsonDocumentSerializeHandler(writer, value.Controller);
            writer.WritePropertyName(PropName_Progression);
            SuperMetroid_Core_Saves_SaveProgressionJsonDocumentSerializeHandler(writer, value.Progression);
            writer.WritePropertyName(PropName_ReserveMode);
            // ReserveMode is serialized with the ReserveTankMode type info held by this context,
            // so its output matches what the metadata path would produce for entry 6.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ReserveMode, SuperMetroid_Core_Progression_ReserveTankMode);
            writer.WritePropertyName(PropName_HudItem);
            // HudItem is written the same way, using this context's HudItem type info, in the
            // position of entry 7.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.HudItem, SuperMetroid_Core_Samus_HudItem);
            // The three flags are written inline as JSON true or false. For example, a slot with
            // moonwalk on and the other two flags off yields true, false, false for these three
            // members, in that order.
            writer.WriteBoolean(PropName_MoonwalkEnabled, value.MoonwalkEnabled);
            writer.WriteBoolean(PropName_IconCancelEnabled, value.IconCancelEnabled);
            writer.WriteBoolean(PropName_JapaneseText, value.JapaneseText);
            // StartupRoute is written last through its SaveStartupRoute type info, matching entry
            // 11 at the end of the property array.
            writer.WritePropertyName(PropName_StartupRoute);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.StartupRoute, SuperMetroid_Core_Progression_SaveStartupRoute);


            // Closes the object opened above, leaving the writer at the depth it had before this
            // handler was called.
            writer.WriteEndObject();
        }
    }
}
#pragma warning restore CS0162
#pragma warning restore CS0219
#pragma warning restore CS8597
#nullable restore
