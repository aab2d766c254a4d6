using System.Collections.Immutable;

namespace SuperMetroid.Core.Assets;

/// <summary>Records one gameplay frame's shading calls in call order, with the backdrop and fade given as data.</summary>
public sealed partial class GameplayShadingBuilder : IStateGraphNode
{
	/// <summary>
	/// Every group starts at the standard shading, so Shade and Affect can always read an existing
	/// entry before composing onto it.
	/// </summary>
	private readonly System.Collections.Generic.Dictionary<GameplayPictures, PictureShading> shadings = System.Enum.GetValues<GameplayPictures>().ToDictionary(pictures => pictures, _ => PictureShading.Standard);

	private GameplayDisplayFade? fade;

	/// <summary>Records an additive shade.</summary>
	public void Shade(GameplayPictures pictures, PictureShade shade) => shadings[pictures] = shadings[pictures].With(shade);

	/// <summary>Records a shade fade.</summary>
	public void Shade(GameplayPictures pictures, PictureShadeFade fade) => shadings[pictures] = shadings[pictures].With(Ensure.NotNull(fade));

	/// <summary>Records a colour matrix effect.</summary>
	public void Affect(GameplayPictures pictures, ColourEffect effect) => shadings[pictures] = shadings[pictures].With(Ensure.NotNull(effect));

	/// <summary>Records the gameplay frame's display fade.</summary>
	/// <exception cref="System.InvalidOperationException">The display fade was already set.</exception>
	public void Fade(GameplayDisplayFade displayFade)
	{
		Ensure.NotNull(displayFade);
		// A second fade throws rather than replacing the first.
		if (fade is not null)
		{
			throw new System.InvalidOperationException("A gameplay frame shows one fade of its display at a time.");
		}

		fade = displayFade;
	}

	/// <summary>Produces the frame's complete shading: the recorded shades and effects, the display fade, and the display backdrop taken from the room picture's colours as the room group is shaded.</summary>
	public GameplayShading Build(SpriteImage roomColours, ColourKey backdrop)
	{
		Ensure.NotNull(roomColours);
		// The backdrop depends on the room group's effective shading, fade included, which only a
		// built GameplayShading can answer. Black fills in for the first stage, and WithBackdrop
		// keeps its shadings and fade.
		var firstStage = new GameplayShading(RgbColor.Black, shadings.ToImmutableDictionary(), fade);
		return firstStage.WithBackdrop(new ShownColour.OfPicture(roomColours, backdrop, firstStage.Of(GameplayPictures.Room)));
	}
}
