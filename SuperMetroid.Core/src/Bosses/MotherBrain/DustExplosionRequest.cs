using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Immutable value type; requests with equal position, animation and sound compare equal.
/// </summary>
public readonly partial record struct DustExplosionRequest(
    Position16<RoomPixels> Position,
    DustExplosionAnimation Animation,
    SoundRequest Sound);
