/*
 * Defines IdleDust, a static update cadence shared by Spore Spawn code.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

static partial class SporeSpawnCadenceDefinitions
{
    internal static readonly UpdateCadence IdleDust = new(16, 0);
}
