/*
 * Required, init-only placement values for the game-over screen; the presentation constructor
 * copies each one into its own properties.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.GameOver.Artwork;

public sealed partial record GameOverPlacements : IStateGraphNode
{
    public required Offset16<ScreenPixels> BabyAnchor { get; init; }
    public required int CursorX { get; init; }
    public required int YesCursorY { get; init; }
    public required int NoCursorY { get; init; }
    public required int CursorFrameDuration { get; init; }
}
