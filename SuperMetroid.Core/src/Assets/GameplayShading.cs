namespace SuperMetroid.Core.Assets;

/// <summary>The shades, display fade, and backdrop of one gameplay frame.</summary>
public sealed partial record GameplayShading : IStateGraphNode
{
	private readonly IdentityTable<GameplayPictures, PictureShading> shadings;

	private readonly ShownColour backdrop;

	private readonly GameplayDisplayFade fade;

	/// <summary>Creates gameplay shading from a backdrop, each picture group's shading, and the frame's display fade.</summary>
	public GameplayShading(ShownColour backdrop, System.Collections.Immutable.ImmutableDictionary<GameplayPictures, PictureShading> shadings, GameplayDisplayFade fade)
		: this(backdrop, new IdentityTable<GameplayPictures, PictureShading>(shadings), fade)
	{
	}

	private GameplayShading(ShownColour backdrop, IdentityTable<GameplayPictures, PictureShading> shadings, GameplayDisplayFade fade)
	{
		// Only the backdrop is checked for null; the shadings table and the fade are stored as
		// given, and the fade may be null.
		this.backdrop = Ensure.NotNull(backdrop);
		this.shadings = shadings;
		this.fade = fade;
	}

	/// <summary>The display backdrop of a gameplay frame.</summary>
	public ShownColour Backdrop => backdrop;

	/// <summary>The gameplay display fade of the frame, if any.</summary>
	internal GameplayDisplayFade? Fade => fade;

	/// <summary>The effective shading of a picture group, including the display fade unless the fade spares that group.</summary>
	public PictureShading Of(GameplayPictures pictures)
	{
		var shaded = shadings[pictures];
		// When the fade spares backgrounds, groups in the spared set keep their recorded shading
		// and never take on the fade effect.
		if (Fade is { SparesBackgrounds: true } && GameplayPictureDefinitions.SparedByBackgroundSparingFade.Contains(pictures))
		{
			return shaded;
		}

		return Fade is { } displayFade ? shaded.With(displayFade.Effect) : shaded;
	}

	/// <summary>The effective shading of an animated gameplay sprite under the display fade.</summary>
	public PictureShading OfSprite(PictureShading shading, bool isSamus)
	{
		Ensure.NotNull(shading);
		// && binds tighter than ||, so this returns the sprite unchanged when there is no fade, or
		// when the fade spares Samus and this is Samus.
		if (Fade is not { } fade || fade.SparesSamus && isSamus)
		{
			return shading;
		}

		var result = shading.With(fade.Effect);
		if (!isSamus)
		{
			return result;
		}

		// These effects go over the fade effect in list order, so Samus can stay lit while the
		// rest of the frame fades.
		foreach (var effect in fade.LitOnSamus)
		{
			result = result.OverEffect(effect);
		}

		return result;
	}

	/// <summary>The effective shading of a sprite that also takes on the shades and effects of a picture group.</summary>
	public PictureShading OfGroupShaded(PictureShading shading, GameplayPictures pictures)
	{
		Ensure.NotNull(shading);
		// Of already folds in the display fade unless the group is spared. Shades are added before
		// effects, and each keeps the group's order.
		var applied = Of(pictures);
		var result = shading;
		foreach (var shade in applied.Shades)
		{
			result = result.With(shade);
		}

		foreach (var effect in applied.Effects)
		{
			result = result.With(effect);
		}

		return result;
	}

	/// <summary>A copy with <paramref name="backdrop" /> as its display backdrop.</summary>
	public GameplayShading WithBackdrop(ShownColour backdrop) => new(backdrop, shadings, Fade);
}
