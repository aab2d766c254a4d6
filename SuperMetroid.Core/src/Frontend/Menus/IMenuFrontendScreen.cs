/*
 * Gives menu screens a default artwork binding that sends screen content and sprite sheets to two
 * separate binding methods.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Artwork;

namespace SuperMetroid.Core.Frontend.Menus;

internal interface IMenuFrontendScreen: IFrontendScreen
{
  void BindScreenContent ( InstalledScreenContent catalog );
  void BindSpriteSheets ( InstalledSpriteSheets sheets );

  void IFrontendScreen.BindArtwork ( GameArtwork previous, GameArtwork artwork )
  {
    Ensure.NotNull ( previous );
    Ensure.NotNull ( artwork );

    // The check compares references, so a new but equal content object still rebinds; sprite
    // sheets rebind on every call.
    if ( !ReferenceEquals ( previous.ScreenContent, artwork.ScreenContent ) ) BindScreenContent ( artwork.ScreenContent );

    BindSpriteSheets ( artwork.SpriteSheets );
  }
}
