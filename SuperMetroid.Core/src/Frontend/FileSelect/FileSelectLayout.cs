using SuperMetroid.Core.Frontend.FileSelect.Artwork;

namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>Named save file-select timing constants.</summary>
internal static partial class FileSelectLayout
{
    /// <summary>Each visible fade step advances in two NMI updates.</summary>
    public const int FadeUpdatesPerStep = 2;

    /// <summary>A selected target holds the black map frame for one update.</summary>
    public const int BlackHoldUpdates = 1;

    /// <summary>Every file-select background page, in declared order.</summary>
    internal static IReadOnlyList<FileSelectPage> Pages { get; } = Enum.GetValues<FileSelectPage>();

    /// <summary>Every patch laid over a page's slot rows, in declared order.</summary>
    internal static IReadOnlyList<FileSelectPatch> Patches { get; } = Enum.GetValues<FileSelectPatch>();
}
