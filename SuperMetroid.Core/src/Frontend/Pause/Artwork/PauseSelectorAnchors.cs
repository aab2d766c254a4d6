/*
 * Builds sheet frame names for the pause selector under the "Selector." prefix.
 */
namespace SuperMetroid.Core.Frontend.Pause.Artwork;

public static partial class PauseSelectorAnchors
{
    public static string SheetFrameName(string frame) => $"Selector.{frame}";
}
