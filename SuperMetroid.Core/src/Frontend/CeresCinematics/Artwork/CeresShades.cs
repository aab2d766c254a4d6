/*
 * Gives each Ceres sprite colouring the picture shade it is drawn at, by mapping the colouring to
 * a fixed key string.
 */
#nullable enable annotations

using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

/// <summary>
/// The picture shade each Ceres sprite colouring is drawn at.
/// </summary>
public static partial class CeresShades
{
    /// <summary>
    /// Each of the five listed colourings has its own distinct key.
    /// </summary>
    private static readonly IdentityTable<CeresSpriteColouring, string> DrawnKeys =
        new(new Dictionary<CeresSpriteColouring, string>
        {
            [CeresSpriteColouring.SpaceObjects] = "CeresSpaceObjects",
            [CeresSpriteColouring.Station] = "CeresStation",
            [CeresSpriteColouring.Zebes] = "CeresZebes",
            [CeresSpriteColouring.ZebesTitle] = "CeresZebesTitle",
            [CeresSpriteColouring.Explosions] = "CeresExplosions",
        });

    /// <summary>
    /// Builds a new PictureShade on every call, e.g. Station gives a shade keyed "CeresStation".
    /// </summary>
    public static PictureShade Drawn(CeresSpriteColouring colouring)
        => new(DrawnKeys[colouring]);
}
