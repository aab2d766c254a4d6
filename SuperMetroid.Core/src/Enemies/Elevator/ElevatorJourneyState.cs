/*
 * Holds an elevator's journey data, namely door arming, actor status and travel direction, all of
 * which can be set.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Elevator;

internal sealed partial class ElevatorJourneyState
{
    internal ElevatorArming DoorArming { get; set; }

    internal ElevatorActorStatus Status { get; set; }

    internal VerticalDirection Travel { get; set; }
}
