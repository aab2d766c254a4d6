namespace SuperMetroid.Core.Areas.Tourian;

using SuperMetroid.Core;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.ColourEffects;

using SuperMetroid.Core.Fx.Artwork;
using System.Collections.Generic;

/// <summary>
/// The statues rows: a statue and the colour effect it posts.
/// </summary>
internal static partial class TourianSpriteStatueDefinitions
{
		/// <summary>Which effect colour each statue posts.</summary>
		internal static IReadOnlyDictionary<TourianSpriteStatue, ColourEffectColours>
				Colours { get; } =
						new Dictionary<TourianSpriteStatue, ColourEffectColours>
						{
								[TourianSpriteStatue.Ridley] = ColourEffectColours.RidleyStatue,
								[TourianSpriteStatue.Phantoon] = ColourEffectColours.PhantoonStatue
						};
}

/// <summary>
/// The eye look of each statue in each brightness, composed from the statue's
/// encounter artwork and the named look.
/// </summary>
internal static partial class TourianSpriteStatueEyeLookDefinitions
{
		/// <summary>Which encounter artwork each statue uses.</summary>
		internal static IReadOnlyDictionary<TourianSpriteStatue, EncounterArtwork>
				Encounters { get; } =
						new Dictionary<TourianSpriteStatue, EncounterArtwork>
						{
								[TourianSpriteStatue.Ridley] = EncounterArtwork.RidleyStatue,
								[TourianSpriteStatue.Phantoon] = EncounterArtwork.PhantoonStatue
						};

		/// <summary>
		/// The look name of each block picture.
		/// </summary>
		internal static IReadOnlyDictionary<TourianStatueBlockPicture, string>
				LookNames { get; } =
						new Dictionary<TourianStatueBlockPicture, string>
						{
								[TourianStatueBlockPicture.EyesBright] = "EyesBright",
								[TourianStatueBlockPicture.EyesDim] = "EyesDim",
								[TourianStatueBlockPicture.EyesDark] = "EyesDark",
								[TourianStatueBlockPicture.Released] = "Released"
						};
}
