using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>One semantic ink colour and whether it is retinted per row.</summary>
/// <param name="Colour">The runtime colour before any per-row change is applied.</param>
/// <param name="Moves">True when the ink's colour changes per row instead of staying fixed.</param>
internal readonly partial record struct RowShadedInk(RgbColor Colour, bool Moves);
