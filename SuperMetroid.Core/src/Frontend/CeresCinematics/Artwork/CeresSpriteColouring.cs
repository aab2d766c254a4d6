namespace SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

/// <summary>
/// The Ceres cinematics' sprite colourings, one palette set each, in palette-index order; CeresShades
/// names each one's shades. The later names are other users' names for the same sets.
/// </summary>
public enum CeresSpriteColouring
{
    SpaceObjects,
    Station,
    Zebes,
    ZebesTitle,
    Explosions,

    Engine = SpaceObjects,
    TitleFade = ZebesTitle,
    EscapeStatus = Explosions,
    Explosion = Explosions,
}
