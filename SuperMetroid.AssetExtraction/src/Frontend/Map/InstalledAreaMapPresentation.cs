namespace SuperMetroid.AssetExtraction.Frontend.Map;

using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Artwork;

/// <summary>
/// Presentation bridge for the area-map route.
/// </summary>
public partial class InstalledAreaMapPresentation
{
    /// <summary>
    /// Initializes a new area-map presentation.
    /// </summary>
    /// <param name="game">Common installed-game presentation.</param>
    internal InstalledAreaMapPresentation(InstalledScreenContent game)
    {
        // Game is get-only, so the content stored here stays the one this presentation exposes for
        // its whole lifetime.
        this.Game = Ensure.NotNull(game, nameof(game));
    }

    /// <summary>
    /// Common presentation chrome for the installed area-map shell.
    /// </summary>
    public InstalledScreenContent Game { get; }
}
