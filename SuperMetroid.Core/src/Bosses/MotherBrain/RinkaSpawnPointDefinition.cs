using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// One spawn point and the point in the room it is centred on.
/// </summary>
internal readonly partial record struct RinkaSpawnPointDefinition(
    RinkaSpawnPoint Point,
    Position16<RoomPixels> Centre);
