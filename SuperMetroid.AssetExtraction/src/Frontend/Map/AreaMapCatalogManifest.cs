using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// Interchange manifest recording the source cartridge hash and a table of SHA-256 hashes.
/// </summary>
public sealed partial record AreaMapCatalogManifest
{
    /// <summary>
    /// Every member is required, so deserialising JSON that lacks Version, the cartridge hash or
    /// the table throws.
    /// </summary>
    public required int Version { get; init; }
    public required string SourceCartridgeSha256 { get; init; }
    public required Dictionary<string, string> Sha256 { get; init; }
}
