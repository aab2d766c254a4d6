using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// One look of a sprite sheet's pictures: the inks it shows, in the order they are shown in, and the
/// key it is kept under.
/// </summary>
[StateGraph]
internal sealed partial class SheetPictureLook
{
    /// <param name="key">The look's key.</param>
    /// <param name="shownInks">The inks the look shows, in the order they are shown in.</param>
    internal SheetPictureLook(string key, int[] shownInks)
    {
        Key = key;
        // The array is kept by reference, so later changes a caller makes to it show through
        // ShownInks.
        ShownInks = shownInks;
    }

    /// <summary>The look's key.</summary>
    internal string Key { get; }

    /// <summary>The inks the look shows, in the order they are shown in.</summary>
    internal IReadOnlyList<int> ShownInks { get; }
}
