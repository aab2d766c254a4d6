/*
 * Adapts an EndingCastPhase into an actor scene. Stepping forwards to the phase's delegate, while
 * drawing the cast and capturing the screen go through the shared credits presentation helpers.
 */
namespace SuperMetroid.Core.Frontend.Ending;

using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Rendering;
internal sealed partial class EndingCastScene : EndingActorScene, IStateGraphNode
{
	public EndingCastScene(EndingCastPhase phase) : base()
	{
		CastPhase = Ensure.NotNull(phase);
	}

	internal EndingCastPhase CastPhase { get; }

	internal override EndingCreditsPhase Phase => CastPhase;

	internal override bool Step(EndingCreditsState ending) => CastPhase.Step(ending);

	internal override void DrawActors(EndingCreditsState ending, ScreenSprites sprites,
		Func<EndingSpriteLayer, bool> shows)
	{
		// The shows filter decides which sprite layers are drawn and is passed through unchanged.
		EndingCreditsPresentation.DrawCast(ending, sprites, shows);
	}

	internal override LayeredScene CaptureScreen(EndingCreditsState ending, FramePaint paint)
		=> EndingCreditsPresentation.CaptureSharedScreen(ending, paint);

}
