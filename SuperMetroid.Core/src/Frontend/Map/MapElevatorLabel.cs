namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// One elevator's destination label on the map.
/// </summary>
public readonly partial record struct MapElevatorLabel(string Id, MapElevatorDestination Destination);
