using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace SuperMetroid.AssetExtraction;

/// <summary>
/// The serializer contracts of the installed JSON documents, resolved from each document type.
/// </summary>
internal static partial class AssetExtractionJson
{
    /// <summary>
    /// The plain document options: camel-cased property names, indented, and unknown members refused.
    /// </summary>
    internal static JsonSerializerOptions Info<TDocument>() => ArtworkJson.Options;

    /// <summary>The contract of <typeparamref name="TDocument"/> under <paramref name="options"/>.</summary>
    internal static JsonTypeInfo<TDocument> Info<TDocument>(JsonSerializerOptions options) =>
        (JsonTypeInfo<TDocument>)Info(options).GetTypeInfo(typeof(TDocument));

    /// <summary><paramref name="options"/>, fixed and with the reflection contract resolver when it names none.</summary>
    internal static JsonSerializerOptions Info(JsonSerializerOptions options)
    {
        ArgumentNullException.ThrowIfNull(options);
        if (!options.IsReadOnly)
        {
            options.TypeInfoResolver ??= new DefaultJsonTypeInfoResolver();
            options.MakeReadOnly();
        }
        return options;
    }
}
