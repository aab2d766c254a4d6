#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS8604

namespace SuperMetroid.Core.Saves
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using SuperMetroid.Core.Input;
    using SuperMetroid.Core.Map;
    using SuperMetroid.Core.Progression;
    using SuperMetroid.Core.Samus;
    
    /// <summary>
    /// Provides metadata about types to the <see cref="JsonSerializer"/>.
    /// </summary>
    internal sealed partial class SaveJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private static JsonPropertyInfo[] SuperMetroid_Core_Saves_SaveResourcesJsonDocumentPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[10];

            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument)obj).Health,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Health",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument).GetProperty("Health", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument)obj).MaxHealth,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MaxHealth",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument).GetProperty("MaxHealth", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            var info2 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument)obj).Missiles,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Missiles",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument).GetProperty("Missiles", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<int>(options, info2);

            var info3 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument)obj).MaxMissiles,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MaxMissiles",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument).GetProperty("MaxMissiles", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<int>(options, info3);

            var info4 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument)obj).SuperMissiles,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SuperMissiles",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument).GetProperty("SuperMissiles", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<int>(options, info4);

            var info5 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument)obj).MaxSuperMissiles,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MaxSuperMissiles",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument).GetProperty("MaxSuperMissiles", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo<int>(options, info5);

            var info6 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument)obj).PowerBombs,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PowerBombs",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument).GetProperty("PowerBombs", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo<int>(options, info6);

            var info7 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument)obj).MaxPowerBombs,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MaxPowerBombs",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument).GetProperty("MaxPowerBombs", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[7] = JsonMetadataServices.CreatePropertyInfo<int>(options, info7);

            var info8 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument)obj).ReserveEnergy,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ReserveEnergy",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument).GetProperty("ReserveEnergy", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[8] = JsonMetadataServices.CreatePropertyInfo<int>(options, info8);

            var info9 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument),
                Converter = null,
                Getter = static obj => ((global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument)obj).MaxReserveEnergy,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MaxReserveEnergy",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument).GetProperty("MaxReserveEnergy", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[9] = JsonMetadataServices.CreatePropertyInfo<int>(options, info9);

            return properties;
        }

        private void SuperMetroid_Core_Saves_SaveResourcesJsonDocumentSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::SuperMetroid.Core.Saves.SaveResourcesJsonDocument? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteNumber(PropName_Health, value.Health);
            writer.WriteNumber(PropName_MaxHealth, value.MaxHealth);
            writer.WriteNumber(PropName_Missiles, value.Missiles);
            writer.WriteNumber(PropName_MaxMissiles, value.MaxMissiles);
            writer.WriteNumber(PropName_SuperMissiles, value.SuperMissiles);
            writer.WriteNumber(PropName_MaxSuperMissiles, value.MaxSuperMissiles);
            writer.WriteNumber(PropName_PowerBombs, value.PowerBombs);
            writer.WriteNumber(PropName_MaxPowerBombs, value.MaxPowerBombs);
            writer.WriteNumber(PropName_ReserveEnergy, value.ReserveEnergy);
            writer.WriteNumber(PropName_MaxReserveEnergy, value.MaxReserveEnergy);

            writer.WriteEndObject();
        }
        private static JsonParameterInfoValues[] SuperMetroid_Core_Saves_SaveResourcesJsonDocumentCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "Health",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "MaxHealth",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "Missiles",
                ParameterType = typeof(int),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "MaxMissiles",
                ParameterType = typeof(int),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "SuperMissiles",
                ParameterType = typeof(int),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "MaxSuperMissiles",
                ParameterType = typeof(int),
                Position = 5,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "PowerBombs",
                ParameterType = typeof(int),
                Position = 6,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "MaxPowerBombs",
                ParameterType = typeof(int),
                Position = 7,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "ReserveEnergy",
                ParameterType = typeof(int),
                Position = 8,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "MaxReserveEnergy",
                ParameterType = typeof(int),
                Position = 9,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
        };
        public JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument>> System_Collections_Generic_Dictionary_string_SuperMetroid_Core_Saves_GameSaveSlotJsonDocument
        {
            get => _System_Collections_Generic_Dictionary_string_SuperMetroid_Core_Saves_GameSaveSlotJsonDocument ??= (JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.Dictionary<string, global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument>));
        }

        private JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument>> Create_System_Collections_Generic_Dictionary_string_SuperMetroid_Core_Saves_GameSaveSlotJsonDocument(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.Dictionary<string, global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument>>(options, out JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<global::System.Collections.Generic.Dictionary<string, global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument>> valuesInfo = new()
                {
                    ObjectCreator = () => new global::System.Collections.Generic.Dictionary<string, global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument>(),
                    SerializeHandler = System_Collections_Generic_Dictionary_string_SuperMetroid_Core_Saves_GameSaveSlotJsonDocumentSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateDictionaryInfo<global::System.Collections.Generic.Dictionary<string, global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument>, string, global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument>(options, valuesInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void System_Collections_Generic_Dictionary_string_SuperMetroid_Core_Saves_GameSaveSlotJsonDocumentSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.Dictionary<string, global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            foreach (global::System.Collections.Generic.KeyValuePair<string, global::SuperMetroid.Core.Saves.GameSaveSlotJsonDocument> item in value)
            {
                writer.WritePropertyName(item.Key);
                SuperMetroid_Core_Saves_GameSaveSlotJsonDocumentSerializeHandler(writer, item.Value);
            }

            writer.WriteEndObject();
        }
        public JsonTypeInfo<int> Int32
        {
            get => _Int32 ??= (JsonTypeInfo<int>)Options.GetTypeInfo(typeof(int));
        }

        private JsonTypeInfo<int> Create_Int32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out JsonTypeInfo<int> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int>(options, JsonMetadataServices.Int32Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<string> String
        {
            get => _String ??= (JsonTypeInfo<string>)Options.GetTypeInfo(typeof(string));
        }

        private JsonTypeInfo<string> Create_String(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out JsonTypeInfo<string> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<string>(options, JsonMetadataServices.StringConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<string[]> stringA
        {
            get => _stringA ??= (JsonTypeInfo<string[]>)Options.GetTypeInfo(typeof(string[]));
        }
    }
}
