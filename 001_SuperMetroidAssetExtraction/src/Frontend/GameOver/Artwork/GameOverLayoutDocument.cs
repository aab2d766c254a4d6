using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;

[StateGraphType]
[StateGraphComposite(typeof(Offset16<ScreenPixels>))]
public partial record GameOverLayoutDocument
{
    /// <summary>
    /// JsonPropertyOrder fixes the member order in the written JSON, with Version first. Every
    /// member is required, so System.Text.Json fails to deserialize input that omits any of them.
    /// </summary>
    [StateGraphScalar][JsonPropertyOrder(1)] public required int Version { get; init; }
    [StateGraphField][JsonPropertyOrder(4)] public required Dictionary<string,ushort[]> BabyPalettes { get; init; }
    [StateGraphValue][JsonPropertyOrder(5)] public required Offset16<ScreenPixels> BabyAnchor { get; init; }
    [StateGraphScalar][JsonPropertyOrder(6)] public required int CursorX { get; init; }
    [StateGraphScalar][JsonPropertyOrder(7)] public required int YesCursorY { get; init; }
    [StateGraphScalar][JsonPropertyOrder(8)] public required int NoCursorY { get; init; }
    [StateGraphScalar][JsonPropertyOrder(9)] public required int BabyPalette { get; init; }
    [StateGraphScalar][JsonPropertyOrder(10)] public required int EggPalette { get; init; }
    [StateGraphScalar][JsonPropertyOrder(11)] public required int CursorPalette { get; init; }
    [StateGraphScalar][JsonPropertyOrder(12)] public required int CursorFrameDuration { get; init; }
}
