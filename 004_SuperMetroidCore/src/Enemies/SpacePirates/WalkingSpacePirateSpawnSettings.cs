using SuperMetroid.Core.Game;
using SuperMetroid.Core.Items;
using SuperMetroid.Core.Movement;
using SuperMetroid.Core.Procedure;
using SuperMetroid.Core.Rng;
using SuperMetroid.Core.Spatial;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Enemies.SpacePirates;

internal sealed partial record WalkingSpacePirateSpawnSettings(HorizontalDirection Facing, PirateLaserSpeed LaserSpeed, WalkingSpacePirateShotWatch ShotWatch, int PatrolReach) : EnemySpawnSettings;
