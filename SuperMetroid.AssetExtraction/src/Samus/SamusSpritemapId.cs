using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Typed identity for a single Samus spritemap part — the
/// game-canonical name.
/// </summary>
/// <param name="Name">Game-canonical part name.</param>
[StateGraph]
public readonly partial record struct SamusSpritemapId(string Name) : IStateGraphNode;
