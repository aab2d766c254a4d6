using System.Text.Json;

namespace SuperMetroid.AssetExtraction;

/// <summary>
/// Reads and checks the installed JSON documents.
/// </summary>
internal static partial class JsonAssetDocument
{
    /// <summary>
    /// Reads one <typeparamref name="TDocument"/>; malformed JSON, a member the type does not hold and
    /// a null document all fail as <see cref="InvalidDataException"/> naming <paramref name="what"/>.
    /// </summary>
    internal static TDocument Read<TDocument>(Stream json, JsonSerializerOptions options, string what = "asset")
    {
        ArgumentNullException.ThrowIfNull(json);
        try
        {
            return JsonSerializer.Deserialize(json, AssetExtractionJson.Info<TDocument>(options))
                ?? throw new InvalidDataException($"The {what} document is null.");
        }
        catch (JsonException exception)
        {
            throw new InvalidDataException($"Invalid {what} JSON: {exception.Message}", exception);
        }
    }

    /// <summary>Reads one <typeparamref name="TDocument"/> from UTF-8 bytes, as <see cref="Read{TDocument}(Stream, JsonSerializerOptions, string)"/> does.</summary>
    internal static TDocument Read<TDocument>(byte[] json, JsonSerializerOptions options, string what = "asset") =>
        Read<TDocument>(new MemoryStream(json, writable: false), options, what);

    /// <summary>
    /// Throws the exception <paramref name="duplicate"/> makes for the first property name an object
    /// holds twice, comparing names with <paramref name="names"/>; with
    /// <see cref="DuplicatePropertyScope.OutsideArrays"/> objects inside arrays are not checked.
    /// </summary>
    internal static void RejectDuplicateProperties(
        JsonElement element,
        IEqualityComparer<string> names,
        Func<string, Exception> duplicate,
        DuplicatePropertyScope scope = DuplicatePropertyScope.EveryObject)
    {
        ArgumentNullException.ThrowIfNull(names);
        ArgumentNullException.ThrowIfNull(duplicate);
        switch (element.ValueKind)
        {
            case JsonValueKind.Object:
                var seen = new HashSet<string>(names);
                foreach (var property in element.EnumerateObject())
                {
                    if (!seen.Add(property.Name)) throw duplicate(property.Name);
                    RejectDuplicateProperties(property.Value, names, duplicate, scope);
                }
                break;
            case JsonValueKind.Array when scope == DuplicatePropertyScope.EveryObject:
                foreach (var item in element.EnumerateArray())
                    RejectDuplicateProperties(item, names, duplicate, scope);
                break;
        }
    }
}
