/*
 * Converts enum values to and from JSON strings, both as values and as property names, by looking
 * each one up in an InstalledKeys table. An unknown key or a non-string value token becomes a
 * JsonException. Subclasses supply the table.
 */
namespace SuperMetroid.Core;

using System.Text.Json;
using System.Text.Json.Serialization;

// Serialized by their installed key rather than by their member name.
public abstract class InstalledKeyJsonConverter<TIdentity> : JsonConverter<TIdentity> where TIdentity : struct, Enum
{
    readonly InstalledKeys<TIdentity> keys;

    protected InstalledKeyJsonConverter(InstalledKeys<TIdentity> keys)
    {
        this.keys = Ensure.NotNull(keys, nameof(keys));
    }

    public override TIdentity Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType != JsonTokenType.String)
            throw new JsonException($"A {typeof(TIdentity).Name} is a {reader.TokenType}, not a string naming one.");

        return Named(reader.GetString());
    }

    public override void Write(Utf8JsonWriter writer, TIdentity value, JsonSerializerOptions options)
    {
        Ensure.NotNull(writer, nameof(writer)).WriteStringValue(keys.Of(value));
    }

    /// <summary>
    /// No token-type check is made here because a property name is always read as a string token.
    /// </summary>
    public override TIdentity ReadAsPropertyName(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        => Named(reader.GetString());

    public override void WriteAsPropertyName(Utf8JsonWriter writer, TIdentity value, JsonSerializerOptions options)
    {
        Ensure.NotNull(writer, nameof(writer)).WritePropertyName(keys.Of(value));
    }

    /// <summary>
    /// A null key reaches TryParse(string), which returns false for null, so it also ends in the
    /// JsonException.
    /// </summary>
    TIdentity Named(string? key) => keys.TryParse(key!, out var identity)
        ? identity
        : throw new JsonException($"'{key}' names no {typeof(TIdentity).Name}.");
}
