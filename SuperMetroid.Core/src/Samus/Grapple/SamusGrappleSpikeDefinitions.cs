/*
 * Lookup tables that give spike damage for each spike reaction during grapple contact, with one
 * table for each contact situation.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Abilities;
using System.Collections.Generic;

namespace SuperMetroid.Core.Samus.Grapple;

internal static partial class SamusGrappleSpikeDefinitions
{
    /// <summary>
    /// Only the turret spike has a key here, and its amount is an EnergyAmount taken from the
    /// shared hazard definitions rather than an int literal.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SpikeReaction, EnergyAmount> LatchingDamage =
        new Dictionary<SpikeReaction, EnergyAmount>
        {
            [SpikeReaction.TurretSpike] = SpikeHazardDefinitions.GrappledTurretSpikeDamage,
        };

    /// <summary>
    /// A reaction with no key here, such as the turret spike, has no entry, so indexing it directly
    /// throws KeyNotFoundException.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SpikeReaction, int> SolidBlockSwingDamage =
        new Dictionary<SpikeReaction, int>
        {
            [SpikeReaction.HeavySpike] = 60,
            [SpikeReaction.LightSpike] = 16,
        };

    /// <summary>
    /// Uses the same 16 as a light spike in the solid-block table.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SpikeReaction, int> PlainBlockSwingDamage =
        new Dictionary<SpikeReaction, int>
        {
            [SpikeReaction.DamagingSpikeAir] = 16,
        };
}
