/*
 * Keeps a private copy of a composite sprite's compiled parts and turns them into a named
 * SpriteFrame. Each part is converted with a character offset and object sizes, which default to
 * zero and the standard sizes.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// One composite sprite and its part records.
public sealed partial class SpriteComposition : IStateGraphNode
{
	internal readonly IReadOnlyList<CompiledSpritePart> parts;

	internal SpriteComposition(CompiledSpritePart[] parts)
	{
		// Cloning keeps later changes to the caller's array out of this composition.
		this.parts = (CompiledSpritePart[])parts.Clone();
	}

	internal SpriteFrame ToFrame(string name, int firstCharacter = 0)
	{
		return ToFrame(name, firstCharacter, SpritePartFrames.StandardSizes);
	}

	internal SpriteFrame ToFrame(string name, int firstCharacter, ScreenObjectSizes sizes)
	{
		var parts = System.Collections.Immutable.ImmutableArray.CreateBuilder<SpriteFramePart>(this.parts.Count);
		foreach (CompiledSpritePart part in this.parts)
		{
			parts.Add(part.Part.ToFramePart(firstCharacter, sizes, part.InheritPalette));
		}

		return new SpriteFrame(name, parts.MoveToImmutable());
	}
}
