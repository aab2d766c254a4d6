using System.Text.Json.Serialization;
using SuperMetroid.Diagnostics.Saves;

namespace SuperMetroid.Diagnostics;

/// <summary>The JSON metadata of this part's own files: the JSON save file.</summary>
[JsonSourceGenerationOptions(WriteIndented = true, UseStringEnumConverter = true)]
[JsonSerializable(typeof(GameSaveFileDocument))]
internal sealed partial class DiagnosticsJsonContext : JsonSerializerContext
{
}
