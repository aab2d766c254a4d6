using SuperMetroid.Core;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.Ending.Artwork;


namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;




/// <summary>
/// The key of one credits glyph artwork: its line style, its character and whether it is the bottom half.
/// </summary>
[StateGraph]
[StateGraphEnum<CreditsLineStyle>]
internal readonly partial record struct CreditsGlyphKey(CreditsLineStyle Style, char Character, bool Bottom);
