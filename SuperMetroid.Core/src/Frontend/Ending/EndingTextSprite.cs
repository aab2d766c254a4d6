/*
 * Draws an ending text actor: when the actor has a current drawing, its shown letters, place and
 * colouring are rendered from the art's text sheet with the matching shading.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.Ending;

internal sealed partial class EndingTextSprite : EndingSprite
{
	public EndingTextSprite(CinematicActor<EndingTypedText, EndingTextTyping, EndingSceneCue> text, EndingSpriteRole role) : base(role)
	{
		Text = Ensure.NotNull(text);
	}

	public CinematicActor<EndingTypedText, EndingTextTyping, EndingSceneCue> Text { get; }
	public override ICinematicActor<EndingSceneCue> Sprite => Text;

	internal override void Draw(ScreenSprites screenSprites, EndingSpriteArt art)
	{
		Ensure.NotNull(art);
		// The type pattern also skips a null result, so nothing is drawn while the actor has no
		// typing drawing.
		if (Text.Drawing() is CinematicActorDrawing<EndingTextTyping> drawing)
		{
			EndingTypedTextDrawing.DrawText(art.TextSheet, drawing.Shown, screenSprites, drawing.Place, art.Shading(drawing.Colouring));
		}
	}
}
