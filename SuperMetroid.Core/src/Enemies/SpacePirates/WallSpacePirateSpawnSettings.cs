using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>Common occupant library settings for a wall-mounted Space Pirate enemy.</summary>
internal sealed partial record WallSpacePirateSpawnSettings(
    HorizontalDirection Wall,
    PirateLaserSpeed LaserSpeed,
    WallSpacePirateJumpSpeed JumpSpeed,
    int JumpSpan) : EnemySpawnSettings;
