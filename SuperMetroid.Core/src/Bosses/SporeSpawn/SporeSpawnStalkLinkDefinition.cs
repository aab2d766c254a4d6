using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

/// <summary>
/// Gives the spawn offset used for the piece at this stalk place.
/// </summary>
internal sealed partial record SporeSpawnStalkLinkDefinition(
    Offset16<RoomPixels> SpawnOffset,
    SporeSpawnStalkPlace Place);
