/*
 * Holds two required string-to-string maps, Enemies and Spawned, which can only be set during
 * initialization.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

internal sealed partial record PopulationArtworkDocument
{
    public required Dictionary<string, string> Enemies { get; init; }
    public required Dictionary<string, string> Spawned { get; init; }
}
