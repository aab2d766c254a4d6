using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <param name="Position">Where to raise the dust cloud.</param>
/// <param name="Animation">Which dust explosion to raise.</param>
public readonly partial record struct BabyMetroidReleaseDustRequest(
    Position16<RoomPixels> Position,
    DustExplosionAnimation Animation) : IStateGraphNode;
