using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// Represents the directionally specific state for a wall-climbing Space Pirate.
/// </summary>
/// <param name="Wall">Gets the wall constraining climbing.</param>
/// <param name="Direction">Gets the direction of climbing.</param>
internal readonly partial record struct WallSpacePirateClimb(
    HorizontalDirection Wall,
    WallSpacePirateClimbDirection Direction);
