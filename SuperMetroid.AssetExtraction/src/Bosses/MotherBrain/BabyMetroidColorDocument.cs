using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>The installed Baby Metroid colours: the normal cycle's frames and each target palette by name.</summary>
public sealed partial record BabyMetroidColorDocument(int Version, PaletteRgb5[][] Normal, Dictionary<string, PaletteRgb5[]> Targets);
