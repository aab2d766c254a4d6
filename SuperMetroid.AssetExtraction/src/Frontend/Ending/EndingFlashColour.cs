#pragma warning disable

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>
/// Initialises one end-of-game flash palette colour.
/// This is the delayed entry point for <c>F070:49DF</c>: the colours are deliberately not
/// written where the blinking event first enters a scene.
/// </summary>
internal readonly partial record struct EndingFlashColour(EndingFlash Flash, RgbColor Colour);
