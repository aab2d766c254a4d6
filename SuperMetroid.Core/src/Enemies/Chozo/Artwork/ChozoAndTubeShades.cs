using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.Chozo.Artwork;

/// <summary>Supplemental Chozo and Blue Brinstar art drawn through the shade layer.</summary>
internal static partial class ChozoAndTubeShades
{
    /// <summary>
    /// Each shade is created once and shared, so every read returns the same instance.
    /// </summary>
    internal static PictureShade WreckedShipStatue { get; } = new PictureShade("chozo-statue-wrecked-ship", 0);
    internal static PictureShade LowerNorfairStatue { get; } = new PictureShade("chozo-statue-lower-norfair", 0);
    internal static PictureShade TubeCracks { get; } = new PictureShade("noob-tube-cracks", 0);
}
