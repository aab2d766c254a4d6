namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Where the object characters sit in VRAM, in words: the first name table's base and the gap the
/// second name table (characters 256 to 511) is placed after it.
/// </summary>
public readonly partial record struct ObjectCharacterPlacement(int BaseSection, int NameBitSection);
