/*
 * Describes the game-over layout as a JSON record: a version, a string-keyed table of ushort
 * arrays, a screen-pixel anchor, cursor coordinates, three palette ints and a cursor frame
 * duration. Every property is required and init-only, so deserialization fails if one is missing,
 * and JsonPropertyOrder fixes the order in which they are written.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;

[StateGraph]
[StateGraph(typeof(Offset16<ScreenPixels>))]
public partial record GameOverLayoutDocument
{
    [StateGraph][JsonPropertyOrder(1)] public required int Version { get; init; }
    [StateGraph][JsonPropertyOrder(4)] public required Dictionary<string,ushort[]> BabyPalettes { get; init; }
    [StateGraph][JsonPropertyOrder(5)] public required Offset16<ScreenPixels> BabyAnchor { get; init; }
    [StateGraph][JsonPropertyOrder(6)] public required int CursorX { get; init; }
    [StateGraph][JsonPropertyOrder(7)] public required int YesCursorY { get; init; }
    [StateGraph][JsonPropertyOrder(8)] public required int NoCursorY { get; init; }
    [StateGraph][JsonPropertyOrder(9)] public required int BabyPalette { get; init; }
    [StateGraph][JsonPropertyOrder(10)] public required int EggPalette { get; init; }
    [StateGraph][JsonPropertyOrder(11)] public required int CursorPalette { get; init; }
    [StateGraph][JsonPropertyOrder(12)] public required int CursorFrameDuration { get; init; }
}
