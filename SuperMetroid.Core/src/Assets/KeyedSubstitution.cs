namespace SuperMetroid.Core.Assets;

/// <summary>
/// Repoints one authored colour to another: where a source pixel matches <see cref="Replaced"/>, the <see cref="Shown"/> colour is used instead.
/// </summary>
public readonly partial record struct KeyedSubstitution(ColourKey Replaced, RgbColor Shown) : IStateGraphNode
{
}
