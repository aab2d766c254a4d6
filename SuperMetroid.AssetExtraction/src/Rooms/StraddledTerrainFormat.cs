using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The on-disk JSON contract for straddled terrain: the schema version, the
/// file name and the serializer options used to write and read it.
///
/// <para>Bumping <see cref="Version"/> without regenerating the corpus makes
/// readers fail loudly instead of silently rendering against stale
/// geometry.</para>
///
/// <para><c>UnmappedMemberHandling = Disallow</c>: a file carrying an unknown
/// member is stale or corrupt, and deserialization fails on it instead of
/// producing a silently-defaulted shape.</para>
/// </summary>
internal static partial class StraddledTerrainFormat
{
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin refuses the type, neither Name nor Unheld is called for it.
        if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Rooms.StraddledTerrainFormat)))
        {
            return;
        }
        __registry.Name(typeof(global::SuperMetroid.AssetExtraction.Rooms.StraddledTerrainFormat), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Rooms.StraddledTerrainFormat"));
        __registry.Unheld<global::System.Text.Json.JsonSerializerOptions>();
    }

    internal const int Version = 5;
    internal const string FileName = "straddled-terrain.json";

    /// <summary>
    /// Options lock on first serializer use, so these settings must be final here; setting a
    /// property afterwards throws. RespectNullableAnnotations and
    /// RespectRequiredConstructorParameters make a null in a non-nullable member, or a missing
    /// required constructor argument, fail reading instead of defaulting.
    /// </summary>
    internal static readonly JsonSerializerOptions JsonOptions = new()
    {
        // camelCase property names; PropertyNameCaseInsensitive keeps
        // deserialization tolerant of re-casing.
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        PropertyNameCaseInsensitive = true,
        WriteIndented = false,
        UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
        RespectRequiredConstructorParameters = true,
        RespectNullableAnnotations = true,
        // The source-generated resolver, so no reflection-based default
        // resolver is used.
        TypeInfoResolver = InstalledDocumentElements.Resolver,
    };
}
