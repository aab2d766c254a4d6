using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.SpacePirates.Artwork;

/// <summary>
/// x-piece shadings for the ninja Space Pirate’s sheets. The ninja body has no
/// sheet-level full-frame recolour — the standard shading draws the picture as
/// authored. The gold wall is a regular piece colour map that sheets may declare
/// so a same-named cast member could recolour the gold-armoured pieces.
/// </summary>
internal static partial class NinjaSpacePirateShades
{
    /// <summary>Standard shading: draw the picture as authored.</summary>
    internal static PictureShading Stance { get; } = PictureShading.Standard;

    /// <summary>
    /// x-piece gold wall shade. May appear as a shading case name in sheets that
    /// recolour the gold-armoured pieces; the others leave it out.
    /// </summary>
    internal static PictureShade GoldWall { get; } = new(
        "ninja-space-pirate-gold-wall", 0);

    /// <summary>The gold-flash state: the picture drawn with the gold wall
    /// shade.</summary>
    internal static PictureShading GoldWallFlash { get; } = PictureShading.Shaded(GoldWall);
}
