/*
 * Supplies System.Text.Json metadata for a map coordinate document, an array of those coordinates,
 * several progression and HUD enums, an array of one of those enums, and the top-level game save
 * document. Each public property lazily asks Options for its type info and caches the result;
 * Options in turn reaches the matching private Create_ method, which either adopts a converter
 * registered at runtime or builds fresh metadata. Object and array metadata carry direct serialize
 * handlers that write JSON with the writer; reading goes through the property and
 * constructor-parameter metadata instead. Every Create_ method stamps this context as the
 * originating resolver before returning.
 */
#pragma warning disable CS8669 // The annotation for nullable reference types should only be used in code within a '#nullable' annotations context.
namespace SuperMetroid.Core.Saves
{
    using System;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using SuperMetroid.Core.Map;
    using SuperMetroid.Core.Progression;
    using SuperMetroid.Core.Samus;

    internal sealed partial class SaveJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds metadata for the three members of the coordinate document, in order X, Y, Cell.
        /// Reading a coordinate fills X and Y through the constructor parameters, not through these
        /// setters.
        /// </summary>
        private static JsonPropertyInfo[] SuperMetroid_Core_Map_MapCoordinateJsonDocumentPropInit(JsonSerializerOptions options)
        {
            // The length must match the number of entries filled below; a fourth member would need
            // a larger array.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];

            // X is read through the getter when writing; its setter always throws
            // InvalidOperationException, so any value for X has to arrive as constructor argument
            // 0.
            JsonPropertyInfoValues<int> info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MapCoordinateJsonDocument),
                Converter = null,
                Getter = static obj => ((MapCoordinateJsonDocument)obj).X,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "X",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(MapCoordinateJsonDocument).GetProperty("X", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Ties the property metadata to the given options, so naming and number settings from
            // those options apply to this member.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            // Y mirrors X: getter for writing, a setter that throws, and constructor argument 1
            // for reading.
            JsonPropertyInfoValues<int> info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MapCoordinateJsonDocument),
                Converter = null,
                Getter = static obj => ((MapCoordinateJsonDocument)obj).Y,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Y",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(MapCoordinateJsonDocument).GetProperty("Y", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            // Cell is declared with JsonIgnoreCondition.Always and no getter or setter, so it is
            // never written and is skipped when read; its type is object because no value is ever
            // handled.
            JsonPropertyInfoValues<object> info2 = new JsonPropertyInfoValues<object>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MapCoordinateJsonDocument),
                Converter = null,
                Getter = null,
                Setter = null,
                IgnoreCondition = JsonIgnoreCondition.Always,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Cell",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => null,
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<object>(options, info2);

            return properties;
        }

        /// <summary>
        /// Writes a coordinate straight to the writer, emitting only X and Y; Cell never appears.
        /// For X = 3 and Y = -2 the output is {"X":3,"Y":-2}.
        /// </summary>
        private void SuperMetroid_Core_Map_MapCoordinateJsonDocumentSerializeHandler(Utf8JsonWriter writer, MapCoordinateJsonDocument? value)
        {
            // A null document becomes a JSON null rather than an empty object, and the method
            // stops there.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Property order is fixed as X then Y; reordering these calls changes the output text
            // but not what a reader recovers, since reading matches by name.
            writer.WriteStartObject();
            writer.WriteNumber(PropName_X, value.X);
            writer.WriteNumber(PropName_Y, value.Y);
            writer.WriteEndObject();

        }

        /// <summary>
        /// Describes the two constructor parameters in the order the deserializer supplies them: X
        /// at position 0, Y at position 1. Both are non-nullable ints with no default.
        /// </summary>
        private static JsonParameterInfoValues[] SuperMetroid_Core_Map_MapCoordinateJsonDocumentCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "X",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "Y",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };

        /// <summary>
        /// Resolves once and caches in the backing field; later calls return the cached value.
        /// </summary>
        public JsonTypeInfo<MapCoordinateJsonDocument[]> SuperMetroid_Core_Map_MapCoordinateJsonDocumentA => _SuperMetroid_Core_Map_MapCoordinateJsonDocumentA ??= (JsonTypeInfo<MapCoordinateJsonDocument[]>)Options.GetTypeInfo(typeof(MapCoordinateJsonDocument[]));

        /// <summary>
        /// Builds array metadata for coordinate documents. If the options carry a converter for
        /// this array type, that converter's metadata is used as is and the handler below is not
        /// attached.
        /// </summary>
        private JsonTypeInfo<MapCoordinateJsonDocument[]> Create_SuperMetroid_Core_Map_MapCoordinateJsonDocumentA(JsonSerializerOptions options)
        {
            // TryGetTypeInfoForRuntimeCustomConverter returns false when no such converter exists,
            // so the array metadata is created in the block below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<MapCoordinateJsonDocument[]>(options, out JsonTypeInfo<MapCoordinateJsonDocument[]> jsonTypeInfo))
            {
                // ObjectCreator stays null because array metadata handles creation itself; only
                // the write path is supplied here.
                JsonCollectionInfoValues<MapCoordinateJsonDocument[]> info = new JsonCollectionInfoValues<MapCoordinateJsonDocument[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = SuperMetroid_Core_Map_MapCoordinateJsonDocumentASerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<MapCoordinateJsonDocument>(options, info);
                // Number handling is left unset, so array elements fall back to what the options
                // specify.
                jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            }
            // Set on both branches so the metadata records this context as its source even when a
            // runtime converter supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes the array as a JSON array of coordinate objects; a null array becomes JSON null,
        /// an empty array becomes [].
        /// </summary>
        private void SuperMetroid_Core_Map_MapCoordinateJsonDocumentASerializeHandler(Utf8JsonWriter writer, MapCoordinateJsonDocument[]? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // Each element goes through the coordinate handler directly, so a null element is
            // written as null and the others as {"X":..,"Y":..} objects.
            for (int i = 0; i < value.Length; i++)
            {
                SuperMetroid_Core_Map_MapCoordinateJsonDocumentSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Cached enum metadata for AreaId, used both on its own and by the AreaId array handler
        /// below.
        /// </summary>
        public JsonTypeInfo<AreaId> SuperMetroid_Core_Progression_AreaId => _SuperMetroid_Core_Progression_AreaId ??= (JsonTypeInfo<AreaId>)Options.GetTypeInfo(typeof(AreaId));

        private JsonTypeInfo<AreaId> Create_SuperMetroid_Core_Progression_AreaId(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AreaId>(options, out JsonTypeInfo<AreaId> jsonTypeInfo))
            {
                // Wraps the enum converter obtained from the options in value metadata; enums
                // carry no properties, so no property or constructor metadata is needed.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<AreaId>(options, JsonMetadataServices.GetEnumConverter<AreaId>(options));
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached array metadata for AreaId, resolved through Options the first time it is read.
        /// </summary>
        public JsonTypeInfo<AreaId[]> SuperMetroid_Core_Progression_AreaIdA => _SuperMetroid_Core_Progression_AreaIdA ??= (JsonTypeInfo<AreaId[]>)Options.GetTypeInfo(typeof(AreaId[]));

        /// <summary>
        /// Same shape as the coordinate array: a runtime converter wins, otherwise array metadata
        /// with the handler below.
        /// </summary>
        private JsonTypeInfo<AreaId[]> Create_SuperMetroid_Core_Progression_AreaIdA(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AreaId[]>(options, out JsonTypeInfo<AreaId[]> jsonTypeInfo))
            {
                JsonCollectionInfoValues<AreaId[]> info = new JsonCollectionInfoValues<AreaId[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = SuperMetroid_Core_Progression_AreaIdASerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<AreaId>(options, info);
                jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes AreaId values as a JSON array; a null array becomes JSON null.
        /// </summary>
        private void SuperMetroid_Core_Progression_AreaIdASerializeHandler(Utf8JsonWriter writer, AreaId[]? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Length; i++)
            {
                // Unlike the coordinate array, each element is written through JsonSerializer with
                // the cached AreaId metadata, so the enum converter chosen for that metadata
                // decides how each value appears.
                JsonSerializer.Serialize(writer, value[i], SuperMetroid_Core_Progression_AreaId);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Cached enum metadata for DefeatedBosses; like the other enum members here, it is
        /// resolved through Options on first access.
        /// </summary>
        public JsonTypeInfo<DefeatedBosses> SuperMetroid_Core_Progression_DefeatedBosses => _SuperMetroid_Core_Progression_DefeatedBosses ??= (JsonTypeInfo<DefeatedBosses>)Options.GetTypeInfo(typeof(DefeatedBosses));

        private JsonTypeInfo<DefeatedBosses> Create_SuperMetroid_Core_Progression_DefeatedBosses(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<DefeatedBosses>(options, out JsonTypeInfo<DefeatedBosses> jsonTypeInfo))
            {
                // Same pattern as AreaId: a runtime converter from the options is used if present,
                // otherwise the enum converter from GetEnumConverter.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<DefeatedBosses>(options, JsonMetadataServices.GetEnumConverter<DefeatedBosses>(options));
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<ReserveTankMode> SuperMetroid_Core_Progression_ReserveTankMode => _SuperMetroid_Core_Progression_ReserveTankMode ??= (JsonTypeInfo<ReserveTankMode>)Options.GetTypeInfo(typeof(ReserveTankMode));

        private JsonTypeInfo<ReserveTankMode> Create_SuperMetroid_Core_Progression_ReserveTankMode(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<ReserveTankMode>(options, out JsonTypeInfo<ReserveTankMode> jsonTypeInfo))
            {
                // ReserveTankMode gets the same value metadata built on the enum converter.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<ReserveTankMode>(options, JsonMetadataServices.GetEnumConverter<ReserveTankMode>(options));
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<SamusBeamFlags> SuperMetroid_Core_Progression_SamusBeamFlags => _SuperMetroid_Core_Progression_SamusBeamFlags ??= (JsonTypeInfo<SamusBeamFlags>)Options.GetTypeInfo(typeof(SamusBeamFlags));

        private JsonTypeInfo<SamusBeamFlags> Create_SuperMetroid_Core_Progression_SamusBeamFlags(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<SamusBeamFlags>(options, out JsonTypeInfo<SamusBeamFlags> jsonTypeInfo))
            {
                // SamusBeamFlags uses the same enum converter path; the converter alone decides
                // how combined values are written.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<SamusBeamFlags>(options, JsonMetadataServices.GetEnumConverter<SamusBeamFlags>(options));
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<SamusEquipmentFlags> SuperMetroid_Core_Progression_SamusEquipmentFlags => _SuperMetroid_Core_Progression_SamusEquipmentFlags ??= (JsonTypeInfo<SamusEquipmentFlags>)Options.GetTypeInfo(typeof(SamusEquipmentFlags));

        private JsonTypeInfo<SamusEquipmentFlags> Create_SuperMetroid_Core_Progression_SamusEquipmentFlags(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<SamusEquipmentFlags>(options, out JsonTypeInfo<SamusEquipmentFlags> jsonTypeInfo))
            {
                // SamusEquipmentFlags follows the same path as SamusBeamFlags.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<SamusEquipmentFlags>(options, JsonMetadataServices.GetEnumConverter<SamusEquipmentFlags>(options));
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<SaveStartupRoute> SuperMetroid_Core_Progression_SaveStartupRoute => _SuperMetroid_Core_Progression_SaveStartupRoute ??= (JsonTypeInfo<SaveStartupRoute>)Options.GetTypeInfo(typeof(SaveStartupRoute));

        private JsonTypeInfo<SaveStartupRoute> Create_SuperMetroid_Core_Progression_SaveStartupRoute(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<SaveStartupRoute>(options, out JsonTypeInfo<SaveStartupRoute> jsonTypeInfo))
            {
                // SaveStartupRoute value metadata, again built on the enum converter for the given
                // options.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<SaveStartupRoute>(options, JsonMetadataServices.GetEnumConverter<SaveStartupRoute>(options));
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<HudItem> SuperMetroid_Core_Samus_HudItem => _SuperMetroid_Core_Samus_HudItem ??= (JsonTypeInfo<HudItem>)Options.GetTypeInfo(typeof(HudItem));

        private JsonTypeInfo<HudItem> Create_SuperMetroid_Core_Samus_HudItem(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<HudItem>(options, out JsonTypeInfo<HudItem> jsonTypeInfo))
            {
                // HudItem value metadata, same construction as the other enums.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<HudItem>(options, JsonMetadataServices.GetEnumConverter<HudItem>(options));
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<global::SuperMetroid.Core.Saves.GameSaveJsonDocument> SuperMetroid_Core_Saves_GameSaveJsonDocument => _SuperMetroid_Core_Saves_GameSaveJsonDocument ??= (JsonTypeInfo<global::SuperMetroid.Core.Saves.GameSaveJsonDocument>)Options.GetTypeInfo(typeof(global::SuperMetroid.Core.Saves.GameSaveJsonDocument));

        /// <summary>
        /// Builds object metadata for the top-level save document. Properties and constructor
        /// parameters are described lazily by the initializers passed in, and writing uses a
        /// dedicated handler.
        /// </summary>
        private JsonTypeInfo<global::SuperMetroid.Core.Saves.GameSaveJsonDocument> Create_SuperMetroid_Core_Saves_GameSaveJsonDocument(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::SuperMetroid.Core.Saves.GameSaveJsonDocument>(options, out JsonTypeInfo<global::SuperMetroid.Core.Saves.GameSaveJsonDocument> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::SuperMetroid.Core.Saves.GameSaveJsonDocument> objectInfo = new JsonObjectInfoValues<global::SuperMetroid.Core.Saves.GameSaveJsonDocument>
                {
                    // With ObjectCreator null, reading always goes through the parameterized
                    // creator on the next line.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::SuperMetroid.Core.Saves.GameSaveJsonDocument { SchemaVersion = (int)args[0], SelectedSlot = (string?)args[1], Slots = (global::System.Collections.Generic.Dictionary<string, global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument>?)args[2], History = (SaveFileHistory?)args[3] },
                    PropertyMetadataInitializer = _ => SuperMetroid_Core_Saves_GameSaveJsonDocumentPropInit(options),
                    ConstructorParameterMetadataInitializer = SuperMetroid_Core_Saves_GameSaveJsonDocumentCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.GameSaveJsonDocument).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = SuperMetroid_Core_Saves_GameSaveJsonDocumentSerializeHandler,
                };

                // Only reached when no runtime converter for the save document is registered in
                // the options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::SuperMetroid.Core.Saves.GameSaveJsonDocument>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            }
            // As with the other types, the originating resolver is set whichever branch produced
            // the metadata.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS8669
