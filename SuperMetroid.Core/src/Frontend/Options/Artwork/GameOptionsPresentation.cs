/*
 * Draws the options screen's page headings and missile cursor. The constructor copies both anchor
 * maps from a GameOptionsPlacements record into private dictionaries, so later changes to the
 * record's dictionaries do not move anything drawn. Cursor anchors are looked up by row through
 * Ensure.Listed, and heading anchors by page with a plain indexer. DrawCursor is static and draws
 * at whatever point the caller passes in.
 */
using System.Collections.Generic;
using System.Linq;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Options.Artwork;

public sealed partial class GameOptionsPresentation : IStateGraphNode
{
  internal GameOptionsPresentation ( GameOptionsPlacements placements )
  {
    Ensure.NotNull ( placements );
    headingAnchors = placements.HeadingAnchors.ToDictionary ( pair => pair.Key, pair => pair.Value );
    cursorAnchors = placements.CursorAnchors.ToDictionary ( pair => pair.Key, pair => pair.Value );
    CursorFrameDuration = placements.CursorFrameDuration;
  }

  private readonly Dictionary< GameOptionsPage, Offset16< ScreenPixels > > headingAnchors;
  private readonly Dictionary< GameOptionsRow, Offset16< ScreenPixels > > cursorAnchors;

  public int CursorFrameDuration { get; }

  internal Offset16< ScreenPixels > CursorPosition ( GameOptionsRow row )
  {
    return Ensure.Listed ( cursorAnchors, Ensure.NotNull ( row ) );
  }

  internal void DrawHeading ( ScreenSprites sprites, SpriteSheet sheet, GameOptionsPage page, int verticalScroll )
  {
    // Subtracts the scroll from the vertical offset, so an anchor at y 40 with verticalScroll 16
    // draws at y 24. A page with no anchor throws KeyNotFoundException.
    Offset16< ScreenPixels > target = headingAnchors [ page ] + new Offset16< ScreenPixels > ( 0, -verticalScroll );
    sprites.AddImage ( sheet.Frame ( GameOptionsNames.HeadingSpriteName ( page ) ), target, PictureShading.Standard );
  }

  internal static void DrawCursor ( ScreenSprites sprites, SpriteSheet sheet, MenuMissileFrame frame, Offset16< ScreenPixels > point )
  {
    sprites.AddImage ( sheet.Frame ( MenuMissileFrames.Name ( frame ) ), point, PictureShading.Standard );
  }
}
