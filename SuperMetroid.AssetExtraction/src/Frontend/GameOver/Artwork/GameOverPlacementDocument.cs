//
// File:
//   GameOverPlacementDocument.cs
//
// Description:
//   Defines the hand-authored game-over source placement values loaded before
//   engine presentation artwork is generated.
//

using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;

/// <summary>
/// Defines the source generated game-over native placement values.
/// </summary>
public sealed partial record GameOverPlacementDocument
{
    /// <summary>
    /// Gets the generated schema version.
    /// </summary>
    public required int Version { get; init; }

    /// <summary>
    /// Gets the hand-authored bounding-box top-left anchor for the baby sprite.
    /// </summary>
    public required Offset16<ScreenPixels> BabyAnchor { get; init; }

    /// <summary>
    /// Gets the native cursor X position written and read by the game.
    /// </summary>
    public required int CursorX { get; init; }

    /// <summary>
    /// Gets the native selected Yes row Y position.
    /// </summary>
    public required int YesCursorY { get; init; }

    /// <summary>
    /// Gets the native selected No row Y position.
    /// </summary>
    public required int NoCursorY { get; init; }

    /// <summary>
    /// Gets the native missile animation duration.
    /// </summary>
    public required int CursorFrameDuration { get; init; }
}
