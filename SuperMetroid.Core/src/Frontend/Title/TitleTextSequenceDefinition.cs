using SuperMetroid.Core.Frontend.Title.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Title;

/// <summary>
/// One typed title card, drawn at Origin in Colouring during Phase.
/// </summary>
public readonly partial record struct TitleTextSequenceDefinition(TitleSequencePhase Phase, TitleCardDefinition Card,
    Offset16<ScreenPixels> Origin, TitleSpriteColouring Colouring) : IStateGraphNode;
