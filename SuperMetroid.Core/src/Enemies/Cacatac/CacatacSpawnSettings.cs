using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Cacatac;

internal sealed partial record CacatacSpawnSettings(
    HorizontalDirection Direction, CacatacAction Start, CacatacMounting Mounting, int TravelDistance, SignedSixteenSixteen Speed) : EnemySpawnSettings;
