using SuperMetroid.Core.Assets;
using System.Collections.Immutable;
using SuperMetroid.Core.Samus.Colours;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// The colour lighting shared by every picture a frame composes: the backdrop behind the frame plus, when present, the sprite drawlist
/// under a live <see cref="GameplayShading"/>, whose <see cref="GameplayShading.OfSprite"/> maps each draw's shading.
/// </summary>
[StateGraph]
public sealed partial class FramePaint
{
	/// <summary>
	/// A frame with no per-sprite drawlist.
	/// </summary>
	/// <param name="backdrop">
	/// The frame's backdrop fill.
	/// </param>
	public FramePaint(ShownColour backdrop) : this(backdrop, []) {}

	/// <param name="backdrop">
	/// The frame's backdrop fill.
	/// </param>
	/// <param name="spriteDraws">
	/// The frame's per-sprite drawlist, its sprites already resolved and the light source bound in each draw's shading.
	/// </param>
	public FramePaint(ShownColour backdrop, ImmutableArray<ImageSpriteDraw> spriteDraws)
	{
		// Runs before any field is set: a default array or a null entry throws, so SpriteDraws is
		// never default. The backdrop-only constructor's empty list passes.
		Check(spriteDraws);

		Backdrop = Ensure.NotNull(backdrop);
		SpriteDraws = spriteDraws;
	}

	/// <param name="gameplay">
	/// The gameplay state's shading.
	/// </param>
	/// <param name="spriteDraws">
	/// The frame's per-sprite drawlist, its sprites already resolved; each draw's shading is mapped through <paramref name="gameplay"/>.
	/// </param>
	public FramePaint(GameplayShading gameplay, ImmutableArray<ImageSpriteDraw> spriteDraws)
	{
		Ensure.NotNull(gameplay);
		Check(spriteDraws);

		// Capacity equals the input length. Every draw is either added or throws, so
		// MoveToImmutable below finds the count matching.
		var draws = ImmutableArray.CreateBuilder<ImageSpriteDraw>(spriteDraws.Length);

		foreach (var draw in spriteDraws)
		{
			// A gameplay draw showing a non-empty image must carry a depth; draws with an empty
			// image may lack one.
			if (!draw.Depth.HasValue && !draw.Image.IsEmpty)
			{
				throw new ArgumentException($"Gameplay sprite draw {draw} shows a frame with no depth among the room's layers.", nameof(spriteDraws));
			}

			draws.Add(draw with { Shading = Shown(draw, draw.Shading, gameplay) });
		}

		Gameplay = gameplay;
		// Taken from gameplay so both backdrops start equal.
		Backdrop = gameplay.Backdrop;
		SpriteDraws = draws.MoveToImmutable();
	}

	/// <summary>
	/// Shares the drawlist without checking or remapping it, so its shadings stay as mapped when
	/// the paint was first built.
	/// </summary>
	private FramePaint(FramePaint paint, ShownColour backdrop, GameplayShading? gameplay)
	{
		Gameplay = gameplay;
		Backdrop = backdrop;
		SpriteDraws = paint.SpriteDraws;
	}

	/// <summary>
	/// The backdrop behind the frame; gameplay's own backdrop when the paint comes from a gameplay shading.
	/// </summary>
	public ShownColour Backdrop { get; }

	/// <summary>
	/// The gameplay state's shading, or <see langword="null"/> when the paint carries no per-sprite drawlist.
	/// </summary>
	public GameplayShading? Gameplay { get; }

	/// <summary>
	/// The frame's per-sprite drawlist, its sprites already resolved with the light source bound in each draw's shading; empty when the paint has none.
	/// </summary>
	public ImmutableArray<ImageSpriteDraw> SpriteDraws { get; }

	/// <summary>
	/// The drawlist repainted over a new backdrop.
	/// </summary>
	public FramePaint WithBackdrop(ShownColour backdrop) => new(this, backdrop, Gameplay?.WithBackdrop(backdrop));

	/// <summary>
	/// Group-shaded source kinds map through their group. Every other kind maps through OfSprite,
	/// flagged when it is a Samus colour source.
	/// </summary>
	private static PictureShading Shown(ImageSpriteDraw draw, PictureShading shading, GameplayShading gameplay) => SpriteSourceKindDefinitions.GroupShaded.TryGetValue(draw.Source.Kind, out var group)
		? gameplay.OfGroupShaded(shading, group)
		: gameplay.OfSprite(shading, SamusColourDefinitions.Sources.Contains(draw.Source.Kind));

	private static void Check(ImmutableArray<ImageSpriteDraw> spriteDraws)
	{
		if (spriteDraws.IsDefault)
		{
			throw new ArgumentException("A frame requires a draw list.", nameof(spriteDraws));
		}

		foreach (var draw in spriteDraws)
		{
			if (draw is null)
			{
				throw new ArgumentException("Each sprite draw needs an entry.", nameof(spriteDraws));
			}
		}
	}
}
