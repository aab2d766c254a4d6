/*
 * Describes one generated title-screen colour effect as a frame count and a colours-per-frame
 * count, and maps frame and colour indices to effect colour keys through frames built once in the
 * constructor.
 */
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Frontend.Title.Artwork;

/// <summary>
/// A generated title-screen colour effect that has no screen-blending pipeline effect.
/// </summary>
public sealed partial class TitleScreenAmbientPaletteFxColorDefinition
{
	internal TitleScreenAmbientPaletteFxColorDefinition(
		ColourEffectId effect,
		int frameCount,
		int colorsPerFrame)
	{
		Effect = effect;
		FrameCount = frameCount;
		ColorsPerFrame = colorsPerFrame;
		ColorFrames = PaletteFxColorFrames.Of(effect, colorsPerFrame);
	}

	public ColourEffectId Effect { get; }
	public int FrameCount { get; }
	public int ColorsPerFrame { get; }
	public PaletteFxColorFrames ColorFrames { get; }
	/// <summary>
	/// Indices pass straight to the stored frames without checks here.
	/// </summary>
	public PaletteFxColorKey Color(int frame, int color) => ColorFrames.Color(frame, color);
}
