using System.Text.Json.Serialization.Metadata;

namespace SuperMetroid.AssetExtraction;

/// <summary>
/// The contracts of the installed source manifests, resolved from their declared types.
/// </summary>
internal static partial class InstalledDocumentJsonContext
{
    internal static IJsonTypeInfoResolver Default { get; } = new DefaultJsonTypeInfoResolver();
}
