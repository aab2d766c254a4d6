using System.Collections.Immutable;

using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Rendering;

/// <summary>How a <see cref="SpritesLayer"/>'s pixels are combined with what is already on the display.</summary>
public enum SpriteBlend : byte
{
	/// <summary>Drawn on top of what is already there, as usual.</summary>
	Drawn,

	/// <summary>Not drawn on top but made to glow over what is already there.</summary>
	Glows
}

/// <summary>A handful of sprites, drawn in order and combined with the display as their blend says.</summary>
/// <param name="draws">The sprites to draw, in the order to draw them.</param>
/// <param name="blend">How they combine with what is already there.</param>
/// <param name="tint">A brightening to put on top of them, or <c>null</c>.</param>
/// <remarks>
///   <para>A tint is given on top of drawn sprites and so brightens them.</para>
///   <para>A <see cref="SpriteBlend.Glows"/> layer has no tint.</para>
/// </remarks>
public sealed partial record SpritesLayer : DisplayLayer
{
	/// <inheritdoc/>
	protected override Type EqualityContract => typeof(SpritesLayer);

	/// <summary>Presents <paramref name="draws"/> in the order they appear.</summary>
	public SpritesLayer(ImmutableArray<ImageSpriteDraw> draws, SpriteBlend blend = SpriteBlend.Drawn, ShownColour? tint = null)
	{
		// A default array would make Length throw in GetHashCode. An empty array is accepted and
		// gives a layer with no sprites.
		if (draws.IsDefault) throw new ArgumentException("A sprite layer needs its draws.", nameof(draws));

		foreach (var draw in draws)
		{
			// Every entry must be present, and one null draw rejects the whole layer.
			if (draw is null) throw new ArgumentException("Each of a sprite layer's draws needs an entry.", nameof(draws));
		}

		// Only a Drawn layer may carry a tint. A Glows layer given one is refused rather than
		// having its tint dropped.
		if (tint is not null && blend is not SpriteBlend.Drawn)
		{
			throw new ArgumentException("A tint brightens drawn sprites, not sprites that glow.", nameof(tint));
		}

		// These are set only after every check passes, so any layer that exists keeps these rules.
		Draws = draws;
		Blend = blend;
		Tint = tint;
	}

	/// <summary>The sprites to draw, in the order to draw them.</summary>
	public ImmutableArray<ImageSpriteDraw> Draws { get; }

	/// <summary>How they combine with what is already there.</summary>
	public SpriteBlend Blend { get; }

	/// <summary>The brightening to put on them, or <c>null</c>.</summary>
	public ShownColour? Tint { get; }

	/// <inheritdoc/>
	public bool Equals(SpritesLayer? other) => other is not null
											   && Blend == other.Blend
											   && Tint == other.Tint
											   && Draws.AsSpan().SequenceEqual(other.Draws.AsSpan());

	/// <inheritdoc/>
	public override int GetHashCode() => HashCode.Combine(Blend, Tint, Draws.Length); // only the number of draws goes into the hash
}
