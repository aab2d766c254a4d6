using SuperMetroid.Core.Spatial;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Enemies.SpacePirates;

internal sealed partial record WalkingSpacePirateSpawnSettings(HorizontalDirection Facing, PirateLaserSpeed LaserSpeed, WalkingSpacePirateShotWatch ShotWatch, int PatrolReach) : EnemySpawnSettings;
