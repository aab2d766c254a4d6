using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// A request to create an explosion at a room-absolute position.
/// </summary>
/// <param name="Offset">
/// Room-absolute pixel coordinates where the explosion appears.
/// </param>
[StateGraph]
public readonly partial record struct MotherBrainRainbowExplosionRequest(Offset16<RoomPixels> Offset);
