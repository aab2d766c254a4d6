/*
 * Actions the Tourian statue sequence asks of the actors: eye glows, souls, descent dust, statue
 * pictures and looks. A sprite statue's grey-out returns a glowing enemy.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Areas.Tourian;

interface ITourianStatueActors
{
	TourianStatueAnimation Animation { get; }
	void SpawnEyeGlow(TourianStatueEye eye);
	void ShowSpriteStatuePicture(TourianSpriteStatue statue, TourianStatueBlockPicture picture);
	void SpawnSoul(TourianStatueEye eye);
	void SpawnDescentDust();
	void ShowStatueLook(PictureShade look, bool drawnInRoomBackground);
	IGlowingEnemy SpriteStatueGreyOut(TourianSpriteStatue sprite);
}
