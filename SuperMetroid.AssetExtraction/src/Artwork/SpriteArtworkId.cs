using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// One sheet of sprite pixels the game loads: a kind, and — where a kind has more than one
/// sheet — a variant telling them apart.
public readonly partial record struct SpriteArtworkId : IStateGraphNode
{
	public SpriteArtworkId(SpriteArtworkKind kind)
	{
		// A null variant marks a kind with a single sheet.
		Variant = null;
		Kind = kind;
	}

	public SpriteArtworkId(SpriteArtworkKind kind, SpriteArtworkVariant variant)
	{
		Kind = kind;
		Variant = Ensure.NotNull(variant, nameof(variant));
	}

	public SpriteArtworkKind Kind { get; }
	private SpriteArtworkVariant? Variant { get; }

	/// <summary>
	/// Keeps the variant and swaps only the kind. A missing variant stays missing rather than
	/// reaching the non-null check.
	/// </summary>
	public SpriteArtworkId InKind(SpriteArtworkKind kind)
	{
		var variant = Variant;
		return variant is null ? new SpriteArtworkId(kind) : new SpriteArtworkId(kind, variant);
	}
}

/// The sheets a kind has more than one of.
public abstract partial record SpriteArtworkVariant : IStateGraphNode;
