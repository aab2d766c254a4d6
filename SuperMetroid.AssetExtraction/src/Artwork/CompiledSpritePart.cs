using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>One part of a compiled sprite frame: where its tile sits, and whether it draws in the
/// sprite frame's global palette slot or in one of its own colours.</summary>
internal readonly partial record struct CompiledSpritePart(SpritePart Part, bool InheritPalette) : IStateGraphNode;
