using SuperMetroid.Core.Assets;
using static SuperMetroid.Core.Ensure;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>One sheet's manifest sources, in the order their colours are numbered (see
/// <see cref="SpriteSheetFile.Write"/> for the argument contract and the note there on every pad
/// being carried).</summary>
internal sealed partial record SpriteSheetSources(
    IReadOnlyList<SheetFrameSource> Frames,
    RgbColor[] SpriteColours,
    ScreenObjectSizes ObjectSizes,
    int PaletteBits = 0,
    bool PartsKeepOwnRows = false,
    IReadOnlyList<SheetShade>? Shades = null,
    IReadOnlyList<SheetRowShade>? RowShades = null,
    IReadOnlyList<string>? Blank = null,
    int PaletteRow = 0);
