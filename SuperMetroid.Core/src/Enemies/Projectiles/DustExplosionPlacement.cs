using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// A fixed base offset, with separate random fields for X and Y scatter.
/// </summary>
internal readonly partial record struct DustExplosionPlacement(
  RandomSampleField XScatter,
  RandomSampleField YScatter,
  Offset16<RoomPixels> Base
): IStateGraphNode;
