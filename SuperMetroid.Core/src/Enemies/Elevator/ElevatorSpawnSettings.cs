using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Elevator;

/// <summary>
/// Fixed at spawn; read at initialization and on every main AI frame.
/// </summary>
internal sealed partial record ElevatorSpawnSettings(VerticalDirection Direction, int ArrivalY) : EnemySpawnSettings;
