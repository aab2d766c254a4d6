using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Menus;

/// <summary>
/// Compiles an authored menu sprite (file select, options, game over, pause, map) into the parts it
/// draws from the menu object page.
/// </summary>
internal static partial class MenuSpriteCompiler
{
    internal const int MaximumParts = 128;
    internal const int TileColumns = 16;
    internal const int TileRows = 32;

    /// <summary>
    /// A part without a palette takes the palette the sprite is drawn with; a part with one keeps
    /// its own.
    /// </summary>
    internal static SpriteComposition Compile(SpriteVisualPart[] visual, string frameName)
    {
        if (visual is null || visual.Length > MaximumParts)
            throw new InvalidDataException($"Menu sprite {frameName} has an invalid part count.");
        var parts = new CompiledSpritePart[visual.Length];
        for (var index = 0; index < parts.Length; index++)
        {
            var part = visual[index];
            if (part is null || part.OffsetX is < -256 or > 255 || part.OffsetY is < -128 or > 127
                || part.Size is not (8 or 16) || part.Palette is < 0 or > 7
                || part.TileColumn is < 0 or >= TileColumns || part.TileRow is < 0 or >= TileRows)
                throw new InvalidDataException($"Menu sprite {frameName} part {index} is invalid.");
            var flip = (part.FlipX ? PictureFlip.Horizontal : PictureFlip.None)
                | (part.FlipY ? PictureFlip.Vertical : PictureFlip.None);
            // Characters are numbered row by row, 16 a row: row 3, column 5 gives 53.
            parts[index] = new(SpritePart.Create(Offset16<ScreenPixels>.Of(part.OffsetX, part.OffsetY),
                part.Size == 16, part.TileRow * TileColumns + part.TileColumn, part.Palette ?? 0, part.Depth, flip),
                part.Palette is null);
        }
        return new(parts);
    }
}
