using System.Text.Json;

namespace SuperMetroid.Core.Saves;

/// <summary>
/// The save files' <see cref="JsonSerializerOptions" />.
/// </summary>
internal static partial class SaveJson
{
    /// <summary>
    /// With no options given, the shared default bound to the save metadata is used.
    /// </summary>
    internal static System.Text.Json.Serialization.Metadata.JsonTypeInfo<T> Info<T>(JsonSerializerOptions? options = null) =>
        (System.Text.Json.Serialization.Metadata.JsonTypeInfo<T>)BoundTo(options).GetTypeInfo(typeof(T))!;

    private static JsonSerializerOptions BoundTo(JsonSerializerOptions? options)
    {
        if (options == null)
        {
            return Default;
        }

        // The caller's options are left unchanged: each gets its own copy bound to the
        // save metadata, made once and reused while the caller's options live.
        return Bound.GetValue(options,
            source => new JsonSerializerOptions(source) { TypeInfoResolver = SaveJsonContext.Default });
    }

    /// <summary>
    /// Weakly keyed, so a bound copy lives only as long as the caller's options object and never
    /// keeps it alive.
    /// </summary>
    private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<JsonSerializerOptions, JsonSerializerOptions> Bound = [];
    private static readonly JsonSerializerOptions Default = new() { TypeInfoResolver = SaveJsonContext.Default };
}
