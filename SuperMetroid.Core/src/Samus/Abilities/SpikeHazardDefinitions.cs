/*
 * Holds fixed numbers and lookup data for spike hazards: the block behavior for damaging spike
 * air, a map from each damaging SpikeReaction to a heavy or light SpikeBlockBehavior, damage
 * amounts, and frame counts. A static registration method describes the class, its two enums and
 * the map to a state-graph registry, and catalogs the map so the registry can read it later.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Numerics;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core.Rooms.LevelData;
namespace SuperMetroid.Core.Samus.Abilities
{
#nullable enable
public static partial class SpikeHazardDefinitions
{
    public static readonly RoomBlockBehavior DamagingSpikeAirBehavior = RoomBlockBehavior.Reacting(SpikeReaction.DamagingSpikeAir);

    /// <summary>
    /// Only these three reactions have an entry, and TurretSpike shares Light with LightSpike. An
    /// indexer lookup of any other reaction throws KeyNotFoundException.
    /// </summary>
    public static readonly IReadOnlyDictionary<SpikeReaction, SpikeBlockBehavior> DamagingSpikeBlocks = new Dictionary<SpikeReaction, SpikeBlockBehavior>
    {
        [SpikeReaction.HeavySpike] = SpikeBlockBehavior.Heavy,
        [SpikeReaction.LightSpike] = SpikeBlockBehavior.Light,
        [SpikeReaction.TurretSpike] = SpikeBlockBehavior.Light,
    };

    public const int HeavySpikeDamage = 60;

    public const int LightSpikeDamage = 16;

    public const int InvincibilityFrames = 60;

    public const int KnockbackFrames = 10;

    /// <summary>
    /// Built as an EnergyAmount from 1 energy, not as a plain int like the two damage constants
    /// above.
    /// </summary>
    internal static Compatibility.EnergyAmount GrappledTurretSpikeDamage { get; } = Compatibility.EnergyAmount.FromEnergy(1);

    /// <summary>
    /// The initializer calls Mark for this type as part of static initialization. Nothing in this
    /// class reads the stored bool.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Samus.Abilities.SpikeHazardDefinitions));
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing else is registered for this type.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Abilities.SpikeHazardDefinitions))) return;
        __registry.Name(typeof(global::SuperMetroid.Core.Samus.Abilities.SpikeHazardDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Abilities.SpikeHazardDefinitions"));
        __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.SpikeReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpikeReaction"), false);
        __registry.Enum<global::SuperMetroid.Core.Samus.Abilities.SpikeBlockBehavior>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SpikeBlockBehavior"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.LevelData.SpikeReaction, global::SuperMetroid.Core.Samus.Abilities.SpikeBlockBehavior>();

        __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.SpikeReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpikeReaction"), false);
        __registry.Enum<global::SuperMetroid.Core.Samus.Abilities.SpikeBlockBehavior>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SpikeBlockBehavior"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.LevelData.SpikeReaction, global::SuperMetroid.Core.Samus.Abilities.SpikeBlockBehavior>();


        // The lambda reads DamagingSpikeBlocks only when the registry invokes it, not at
        // registration time.
        __registry.Catalog(typeof(global::SuperMetroid.Core.Samus.Abilities.SpikeHazardDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Abilities.SpikeHazardDefinitions"), [
            new StateGraphCatalogMember("DamagingSpikeBlocks", () => DamagingSpikeBlocks)
        ]);
    }
}
#nullable restore
}
