using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Enemies.Hibashi;

/// <summary>
/// Adds no members, but as its own record type it never compares equal to other
/// HibashiSpawnSettings records.
/// </summary>
internal sealed partial record HibashiCollisionPartSpawnSettings : HibashiSpawnSettings {
}
