/*
 * Collects the colour layers for Ridley's fight. The Show methods only record which layers are
 * active, and SpriteShading and RoomShading rebuild a PictureShading from Standard each time they
 * are read. Sprite layers and room layers are kept apart. ShadeGameplay passes only the room
 * layers on to the gameplay builder.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies.Drawing;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class RidleyColours : IGameplayShadingSource
	{
	private PictureShade? arrival;
	private CeresBabyShade? baby;
	private PictureShade? hidden;
	private RidleyFadeImage? eyeFade;
	private RidleyFadeImage? bodyFade;
	/// <summary>
	/// Stays null until ShowHealth is called. SpriteShading checks for null before adding the
	/// health layer.
	/// </summary>
	private RidleyHealthShade healthShade;
	private bool retreated;
	private bool arenaHidden;
	private RidleyFadeImage? arenaReveal;

	/// <summary>
	/// Rebuilt on every read. The retreat room and shared layers come first, then the Norfair
	/// hidden layer, then the arena reveal fade if one has been set.
	/// </summary>
	internal PictureShading RoomShading
	{
		get
		{
		var result = PictureShading.Standard;

		if (retreated)
		{
			result = result
				.With(RidleyShades.RetreatRoom)
				.With(RidleyShades.RetreatShared);
		}

		if (arenaHidden)
		{
			result = result.With(RidleyShades.NorfairHidden);
		}

		if (!arenaReveal.HasValue)
		{
			return result;
		}

		return result.With(RidleyShades.Fade(arenaReveal.GetValueOrDefault()));
		}
	}

	internal void ShowCeresArrival()
	{
		arrival = RidleyShades.CeresStart;
		hidden = RidleyShades.CeresHidden;
	}

	/// <summary>
	/// Unlike the Ceres arrival, this also sets arenaHidden. That adds the same NorfairHidden layer
	/// to the room as well as to the sprites.
	/// </summary>
	internal void ShowNorfairArrival()
	{
		arrival =
			RidleyShades.NorfairStart;
		hidden =
			RidleyShades.NorfairHidden;
		arenaHidden = true;
	}

	internal void ShowBaby(CeresBabyShade shade)
	{
		baby = shade;
	}

	/// <summary>
	/// Stores the image passed through the eye fade definition. A later call replaces the earlier
	/// value.
	/// </summary>
	internal void ShowEyeFade(RidleyFadeImage image)
	{
		eyeFade = image.Of(RidleyFadeDefinitions.EyeFade);
	}

	internal void ShowBodyFade(RidleyFadeImage image)
	{
		bodyFade =
			image.Of(RidleyFadeDefinitions.BodyFade);
	}

	internal void ShowHealth(RidleyHealthShade shade)
	{
		healthShade = Ensure.NotNull(shade);
	}

	internal void ShowRetreat()
	{
		retreated =
			true;
	}

	internal void ShowArenaReveal(
		RidleyFadeImage image)
	{
		arenaReveal =
			image.Of(RidleyFadeDefinitions.ArenaReveal);
	}

	/// <summary>
	/// Layers are added in a fixed order: arrival, baby, hidden, eye fade, body fade, health, then
	/// the hurt flash only when flashing is true. For example, after ShowCeresArrival with flashing
	/// false, the result is Standard with CeresStart and then CeresHidden.
	/// </summary>
	internal PictureShading SpriteShading(bool flashing)
	{
		var result = PictureShading.Standard;

		if (arrival.HasValue)
		{
			var value = arrival.GetValueOrDefault();
			result = result.With(value);
		}

		if (baby.HasValue)
		{
			var value = baby.GetValueOrDefault();
			result = result.With(
				RidleyShades.Baby(value));
		}

		if (hidden.HasValue)
		{
			var value = hidden.GetValueOrDefault();
			result = result.With(value);
		}

		if (eyeFade.HasValue)
		{
			var value = eyeFade.GetValueOrDefault();
			result = result.With(
				RidleyShades.Fade(value));
		}

		if (bodyFade.HasValue)
		{
			var value = bodyFade.GetValueOrDefault();
			result = result.With(
				RidleyShades.Fade(value));
		}

		if (healthShade is not null)
		{
			result = result.With(
				RidleyShades.Health(healthShade));
		}

		if (!flashing)
		{
			return result;
		}

		return result.With(EnemyShades.HurtFlash);
	}

	/// <summary>
	/// Each shade in RoomShading is sent to the builder under GameplayPictures.Room, in the order
	/// RoomShading built them.
	/// </summary>
	public void ShadeGameplay(GameplayShadingBuilder frame)
	{
		var builder = Ensure.NotNull(frame);

		foreach (var shade in RoomShading.Shades)
		{
			builder.Shade(
				GameplayPictures.Room,
				shade);
		}
	}
	}
