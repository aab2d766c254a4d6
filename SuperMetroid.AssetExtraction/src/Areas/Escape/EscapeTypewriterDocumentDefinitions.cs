/*
 * Fixes the escape typewriter document's format version, file name, line length limit and the
 * layer and glyph sizes in pixels as shared constants.
 */
namespace SuperMetroid.AssetExtraction.Areas.Escape;

public static partial class EscapeTypewriterDocumentDefinitions
{
    public const int Version = 4;
    public const string FileName = "escape-typewriter.json";
    public const int MaximumLineLength = 32;
    public const int LayerWidth = 512;
    public const int LayerHeight = 256;
    /// <summary>
    /// 256 / 8 gives 32 glyph rows in the layer.
    /// </summary>
    public const int GlyphHeight = 8;
}
