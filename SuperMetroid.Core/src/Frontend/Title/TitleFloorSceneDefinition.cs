/*
 * Holds a title scene's phase, floor position and zoom, checking the starting zoom on
 * construction.
 */
namespace SuperMetroid.Core.Frontend.Title;

using SuperMetroid.Core.Spatial;

[StateGraph]
public readonly partial record struct TitleFloorSceneDefinition(
    TitleSequencePhase Phase,
    FloorZoom startingZoom,
    Offset16<FloorPixels> Position)
{
    /// <summary>
    /// Throws ArgumentOutOfRangeException when startingZoom exceeds FloorZoom.OwnSize.
    /// </summary>
    public TitleFloorZoom Zoom { get; } = TitleFloorZoom.Starting(startingZoom);
}
