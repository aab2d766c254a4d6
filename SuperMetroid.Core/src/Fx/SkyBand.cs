using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

// One sky band of a room's drifting sky layer: the top row at which it
// starts and the drift driving its horizontal scroll against the room camera.
public sealed partial record SkyBand(int TopRow, SkyDrift Drift)
{
}
