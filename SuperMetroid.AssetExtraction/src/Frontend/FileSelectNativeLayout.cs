using SuperMetroid.Core.Frontend.FileSelect;

namespace SuperMetroid.AssetExtraction.Frontend;

/// <summary>
/// The file-select screen's native spritemap numbers. The cartridge's helmet spritemap numbers are
/// data the repository lacks: each frame of the turn takes the next number after the first, in
/// the order the turn plays them.
/// </summary>
internal static partial class FileSelectNativeLayout
{
    internal const int FirstHelmetSpritemap = 0;

    internal static IReadOnlyDictionary<FileSelectHelmetFrame, int> HelmetSpritemaps { get; }
        = FileSelectHelmetAnimation.Turn
            .Select((frame, index) => (frame, index))
            .ToDictionary(entry => entry.frame, entry => FirstHelmetSpritemap + entry.index);
}
