/*
 * Sets the random ranges the Spore Spawn fight samples from: X and Y pairs for idle dust,
 * hardening dust, dying explosions and drops, plus a release wait. Each X field uses OneOf and
 * each Y uses SecondOf, and the wait has the widest range, 0x200.
 */
namespace SuperMetroid.Core.Bosses.SporeSpawn;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;

internal static partial class SporeSpawnRandomDefinitions
{
    internal static readonly RandomSampleField IdleDustX = RandomSampleField.OneOf(0x40);
    internal static readonly RandomSampleField IdleDustY = RandomSampleField.SecondOf(0x10);
    internal static readonly RandomSampleField HardeningDustX = RandomSampleField.OneOf(0x80);
    internal static readonly RandomSampleField HardeningDustY = RandomSampleField.SecondOf(0x80);
    internal static readonly RandomSampleField DyingExplosionX = RandomSampleField.OneOf(0x80);
    internal static readonly RandomSampleField DyingExplosionY = RandomSampleField.SecondOf(0x40);
    internal static readonly RandomSampleField DropX = RandomSampleField.OneOf(0x80);
    internal static readonly RandomSampleField DropY = RandomSampleField.SecondOf(0x40);
    internal static readonly RandomSampleField SporeReleaseWait = RandomSampleField.OneOf(0x200);
}
