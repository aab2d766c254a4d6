using System.Collections.Concurrent;
using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Turns <see cref="SpritePart"/>s into frames, caching single-part frames so each is described once.
/// </summary>
public static partial class SpritePartFrames
{
	/// <summary>
	/// GetOrAdd can run the factory more than once under contention, but callers all get the one
	/// frame it stores.
	/// </summary>
	private static readonly ConcurrentDictionary<SmallObjectKey, SpriteFrame> SmallObjects = new();

	/// <summary>
	/// Small is 8×8, so CentredSmallObject offsets by (-8/2, -8/2) = (-4, -4).
	/// </summary>
	public static ScreenObjectSizes StandardSizes { get; } =
		new(new Extent16<ScreenPixels>(8, 8), new Extent16<ScreenPixels>(16, 16));

	/// <summary>
	/// The character becomes relative to firstCharacter, and the palette is always kept.
	/// </summary>
	public static SpriteFramePart Part(SpritePart part, int firstCharacter) =>
		part.ToFramePart(firstCharacter, SpritePartFrames.StandardSizes);

	/// <summary>
	/// Describes a single small part as its own frame.
	/// </summary>
	public static SpriteFrame SmallObject(SpritePart part, int firstCharacter) =>
		SpritePartFrames.SmallObjectFrame(part with { Offset = Offset16<ScreenPixels>.Zero, Large = false }, firstCharacter);

	/// <summary>
	/// Describes a single small part as its own frame, centred on the object origin.
	/// </summary>
	public static SpriteFrame CentredSmallObject(SpritePart part, int firstCharacter) =>
		SpritePartFrames.SmallObjectFrame(part with
		{
			Offset = new(-SpritePartFrames.StandardSizes.Small.X / 2, -SpritePartFrames.StandardSizes.Small.Y / 2),
			Large = false
		}, firstCharacter);

	/// <summary>
	/// Callers fix offset and size first, so equal pieces share a single cached frame.
	/// </summary>
	private static SpriteFrame SmallObjectFrame(SpritePart alone, int firstCharacter) =>
		SpritePartFrames.SmallObjects.GetOrAdd(new SmallObjectKey(alone, firstCharacter), static key => new SpriteFrame("Single piece", [SpritePartFrames.Part(key.Part, key.FirstCharacter)]));
}
