using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>The installed Zebetite pulse colours: each of its frames' two colours.</summary>
public sealed partial record ZebetiteColorDocument(int Version, PaletteRgb5[][] Frames);
