namespace SuperMetroid.Core.Assets;

/// <summary>
/// Which of the named sources a sprite takes its pictures from.
/// </summary>
public readonly partial record struct SpriteSource(SpriteSourceKind Kind) : IStateGraphNode;
