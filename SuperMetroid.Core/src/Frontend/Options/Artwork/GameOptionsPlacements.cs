/*
 * Holds the options screen's layout data: a heading anchor for each page, a cursor anchor for each
 * row, and the cursor frame duration that GameOptionsPresentation copies at construction.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Options.Artwork;

internal sealed partial record GameOptionsPlacements : IStateGraphNode
{
  public required IReadOnlyDictionary< GameOptionsPage, Offset16< ScreenPixels > > HeadingAnchors { get; init; }
  public required IReadOnlyDictionary< GameOptionsRow, Offset16< ScreenPixels > > CursorAnchors { get; init; }
  public required int CursorFrameDuration { get; init; }
}
