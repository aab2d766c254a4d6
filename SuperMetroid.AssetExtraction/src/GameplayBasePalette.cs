using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction;

/// <summary>
/// The palettes a level load starts from: the colours of the starting colour image and the sixteen
/// common sprite colours.
/// </summary>
public sealed partial record GameplayBasePalette(GameplayStartingColours Starting, RgbColor[] CommonSprites);
