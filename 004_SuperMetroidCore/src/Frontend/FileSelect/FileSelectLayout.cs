namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>Named save file-select timing constants.</summary>
internal static partial class FileSelectLayout
{
    /// <summary>Each visible fade step advances in two NMI updates.</summary>
    public const int FadeUpdatesPerStep = 2;

    /// <summary>A selected target holds the black map frame for one update.</summary>
    public const int BlackHoldUpdates = 1;
}
