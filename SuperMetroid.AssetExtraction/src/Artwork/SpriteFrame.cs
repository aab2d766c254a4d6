/*
 * Validates and holds a named list of sprite parts. Each part must be 8, 16, 32 or 64 pixels on
 * each side, with a non-negative character, a palette from 0 to 7 and, if one is set, a defined
 * depth.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Artwork;

/// One named frame: its sprite parts in character units, with palette and draw depth.
public sealed partial class SpriteFrame : IStateGraphNode
{
	private readonly SpriteFramePart[] parts;

	public SpriteFrame(string name, ImmutableArray<SpriteFramePart> parts)
	{
		if (string.IsNullOrEmpty(name))
			throw new ArgumentException("A sprite frame needs a name.", nameof(name));
		if (parts.IsDefault)
			throw new ArgumentException($"Sprite frame {name} has no part list.", nameof(parts));
		foreach (var part in parts)
		{
			if (part.Size.X is not 8 and not 16 and not 32 and not 64 ||
				part.Size.Y is not 8 and not 16 and not 32 and not 64)
			{
				throw new ArgumentException(
					$"Sprite frame {name} has a {part.Size.X}x{part.Size.Y} part; sizes are 8, 16, 32 or 64.",
					nameof(parts));
			}
			if (part.Character < 0 ||
				part.Palette is < 0 or > 7 ||
				part.Depth is { } depth && !Enum.IsDefined(depth))
			{
				throw new ArgumentException(
					$"Sprite frame {name} has a part with an invalid character, palette or depth.",
					nameof(parts));
			}
		}
		Name = name;
		// AsArray exposes the immutable array's backing array without copying, and Parts wraps it
		// back the same way, so neither direction makes a copy.
		this.parts = ImmutableCollectionsMarshal.AsArray(parts)
			?? throw new ArgumentException($"Sprite frame {name} has no part list.", nameof(parts));
	}

	public string Name { get; }
	public ImmutableArray<SpriteFramePart> Parts => ImmutableCollectionsMarshal.AsImmutableArray(parts);
	/// <summary>
	/// Null for a frame with no parts; otherwise it is the largest LastCharacter over all parts.
	/// </summary>
	public int? LastCharacter => Parts.IsEmpty ? null : Parts.Max(part => part.LastCharacter);
}
