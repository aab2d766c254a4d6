using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.GameOver;

/// <summary>Names one Game Over sentence for output.</summary>
public readonly partial record struct GameOverTextStream(
    GameOverTextElement Element,
    Position16<CharacterCells> Origin,
    string Description)
    : IStateGraphNode;
