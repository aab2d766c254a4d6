using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

/// <summary>
/// Position and drift direction of one spore emitter, compared by value.
/// </summary>
internal readonly partial record struct SporeSpawnEmitter(
    Position16<RoomPixels> Place,
    HorizontalDirection Drift);
