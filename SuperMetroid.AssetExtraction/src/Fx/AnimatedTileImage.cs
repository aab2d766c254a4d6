using SuperMetroid.Core.Fx;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>
/// One static frame of a cycling background tile object.
/// </summary>
/// <param name="Object">The animated object.</param>
/// <param name="Index">The frame's index.</param>
public readonly partial record struct AnimatedTileImage(BlockAnimation Object, int Index);
