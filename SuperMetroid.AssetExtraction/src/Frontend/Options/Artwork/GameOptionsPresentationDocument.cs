/*
 * Adds sprite data to the inherited options layout document, mapping each string key to an array
 * of visual parts.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Options;
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Options.Artwork;

public sealed partial record GameOptionsPresentationDocument : GameOptionsLayoutDocument
{
    /// <summary>
    /// System.Text.Json writes lower orders first, so this value fixes where Sprites falls among
    /// the serialized properties.
    /// </summary>
    [JsonPropertyOrder(7)]
    public required Dictionary<string, SpriteVisualPart[]> Sprites { get; init; }
}
