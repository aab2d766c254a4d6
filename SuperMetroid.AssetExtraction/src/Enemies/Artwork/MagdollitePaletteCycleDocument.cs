using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>The installed Magdollite palette cycle: each captured frame's animated colours.</summary>
public sealed partial record MagdollitePaletteCycleDocument(int Version, PaletteRgb5[][] Frames);
