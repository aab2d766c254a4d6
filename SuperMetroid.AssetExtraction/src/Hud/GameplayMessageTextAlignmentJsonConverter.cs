using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>Writes a text region's alignment by name ("left", "center") and reads only those names.</summary>
internal sealed partial class GameplayMessageTextAlignmentJsonConverter()
    : JsonStringEnumConverter<GameplayMessageTextAlignment>(JsonNamingPolicy.CamelCase, allowIntegerValues: false);
