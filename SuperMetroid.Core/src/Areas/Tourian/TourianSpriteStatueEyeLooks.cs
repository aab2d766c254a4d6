namespace SuperMetroid.Core.Areas.Tourian;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.Artwork;

/// <summary>
/// The eye look of a statue in a brightness.
/// </summary>
internal static partial class TourianSpriteStatueEyeLooks
{
		/// <summary>
		/// The statue's eye look at a brightness: the statue's own artwork and the picture's look name.
		/// </summary>
		internal static EncounterLook Of
				(TourianSpriteStatue statue, TourianStatueBlockPicture picture)
		{
				// Both indexers throw KeyNotFoundException for a statue or picture missing from
				// its table.
				EncounterArtwork exhibit =
						TourianSpriteStatueEyeLookDefinitions.Encounters[statue];
				string name = TourianSpriteStatueEyeLookDefinitions.LookNames[picture];
				return new EncounterLook(exhibit, name);
		}
}
