using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>The installed Kraid room colours: each palette source's colours, keyed by the source's name.</summary>
public sealed partial record KraidColorDocument(int Version, Dictionary<string, PaletteRgb5[]> Sources);
