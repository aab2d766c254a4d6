namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Pairs a composed sheet with the name it is kept under.
/// </summary>
internal readonly partial record struct NamedComposedSheet(string Name, ComposedSpriteSheet Sheet);
