/*
 * Converts save records to and from JsonElement values with one shared option set: compact output,
 * null properties still written, and enums as camel-case strings. Serialization goes through a
 * JSON string and a parsed document, and deserialization reports a null result as
 * SaveLoadException.
 */
using System.Collections.Immutable;
using System.Text.Json;
using SuperMetroid.Core.Map;

namespace SuperMetroid.Core.Saves;

internal static class SaveJsonSerializationHelpers
{
    public static JsonSerializerOptions CreateOptions()
    {
        return new JsonSerializerOptions
        {
            WriteIndented = false,
            DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.Never,
            Converters =
            {
                new System.Text.Json.Serialization.JsonStringEnumConverter(namingPolicy: JsonNamingPolicy.CamelCase)
            }
        };
    }

    public static JsonElement SerializeToElement(object value)
    {
        var json = System.Text.Json.JsonSerializer.Serialize(value, value.GetType(), CreateOptions());
        using var doc = JsonDocument.Parse(json);
        // Clone detaches the element, because the document is disposed on return and would
        // otherwise invalidate it.
        return doc.RootElement.Clone();
    }

    public static T DeserializeFromElement<T>(JsonElement element)
    {
        var result = element.Deserialize<T>(CreateOptions());
        // A JSON null literal deserializes to null and lands here.
        if (result is null)
            throw new SaveLoadException($"Failed to deserialize JSON element to {typeof(T).Name}.");
        return result;
    }
}
