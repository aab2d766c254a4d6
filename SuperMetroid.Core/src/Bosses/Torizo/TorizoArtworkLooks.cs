namespace SuperMetroid.Core.Bosses.Torizo;

using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

// TorizoArtworkLooks.cs -- binds Torizo's appearance changes to their
// encounter looks.

internal static partial class TorizoArtworkLooks
{
    /// <summary>The (artwork, look) key the bundle is loaded under.</summary>
    internal static EncounterLook Of(this TorizoArtworkLook look, EncounterArtwork torizo) =>
        new(torizo, TorizoArtworkLookKeys.Installed.Of(look));
}
