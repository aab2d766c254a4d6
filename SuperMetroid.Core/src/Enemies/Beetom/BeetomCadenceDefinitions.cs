/*
 * Holds constants for a Beetom's drain: a health threshold and the update cadences for its sound
 * and damage.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.Beetom;

internal static partial class BeetomCadenceDefinitions
{
    internal const int DrainSoundLeastHealth = 30;
    internal static readonly UpdateCadence DrainSound = new(8, 7);
    /// <summary>
    /// Like the sound cadence, this passes a power of two and one less than it.
    /// </summary>
    internal static readonly UpdateCadence DrainDamage = new(64, 63);
}
