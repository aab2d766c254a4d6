using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Samus's own spritemap — the game-named sprite parts that make up
/// her on-screen appearance.
/// </summary>
/// <param name="Parts">One <see cref="SpritePart"/> per game-named
/// part.</param>
[StateGraph]
public sealed partial record SamusSpritemapDefinition(SpritePart[] Parts) : IStateGraphNode;
