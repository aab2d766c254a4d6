using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace SuperMetroid.Diagnostics;

/// <summary>
/// The contracts of this part's own JSON files (the JSON save file), resolved from their declared
/// types: written indented, with enums by name.
/// </summary>
internal static partial class DiagnosticsJsonContext
{
    internal static JsonSerializerOptions Options { get; } = new()
    {
        WriteIndented = true,
        TypeInfoResolver = new DefaultJsonTypeInfoResolver(),
        Converters = { new JsonStringEnumConverter() },
    };
}
