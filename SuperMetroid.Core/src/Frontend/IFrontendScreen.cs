namespace SuperMetroid.Core.Frontend;

/// <summary>
/// A frontend screen the session shows: the title, a cinematic, a menu or the ending. When the
/// game's artwork is replaced, each shown screen binds the new artwork in place of the previous.
/// </summary>
internal interface IFrontendScreen
{
    void BindArtwork(GameArtwork previous, GameArtwork artwork);
}
