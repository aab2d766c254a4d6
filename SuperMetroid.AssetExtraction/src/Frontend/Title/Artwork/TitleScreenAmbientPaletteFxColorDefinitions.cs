/*
 * Holds the two shared ambient title-screen effect definitions, sized from the constants below.
 */
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Frontend.Title.Artwork;

/// <summary>
/// Artwork colour effects whose FxTable targets are not screen-blend pipeline effects.
/// </summary>
public static partial class TitleScreenAmbientPaletteFxColorDefinitions
{
	internal const int TubeDimmingSteps = 4;
	internal const int DisplayStates = 2;
	internal const int TubeColourCount = 4;
	internal const int DisplayColourCount = 2;

	/// <summary>
	/// 4 dimming steps for each of 2 display states give 8 frames, each of 4 colours.
	/// </summary>
	public static TitleScreenAmbientPaletteFxColorDefinition TubeLight { get; } =
		new(
			ColourEffectId.TitleScreenBabyMetroidTubeLight,
			TubeDimmingSteps * DisplayStates,
			TubeColourCount);

	/// <summary>
	/// One frame per display state: 2 frames of 2 colours.
	/// </summary>
	public static TitleScreenAmbientPaletteFxColorDefinition Displays { get; } =
		new(
			ColourEffectId.TitleScreenFlickeringDisplays,
			DisplayStates,
			DisplayColourCount);
}
