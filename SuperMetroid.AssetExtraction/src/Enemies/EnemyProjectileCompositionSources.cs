/*
 * Holds fixed spritemap addresses for two projectile frames and three Ceres elevator arrival
 * poses, and resolves them by key. The definitions class builds two frozen dictionaries once, when
 * the type is initialized. The sources class only reads them: a projectile frame missing from its
 * table throws ArgumentOutOfRangeException, and the pose lookup is handed to Ensure.Listed. Each
 * class's __StateRegister names it to the state-graph registry, and the definitions class also
 * registers the enum and dictionary types its fields hold.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies.Projectiles;
using System.Collections.Frozen;

internal static partial class EnemyProjectileCompositionDefinitions
{
    internal const ushort BlankSpritemap = 0x8000;

    /// <summary>Spritemaps absent from <c>BgData</c> but decompiled in bank $8D.</summary>
    internal static readonly FrozenDictionary<EnemyProjectileFrameId, ushort> Spritemaps =
        new Dictionary<EnemyProjectileFrameId, ushort>
        {
            [EnemyProjectileFrameId.GrappleHorizontalFrame2] = 0x8023,
            [EnemyProjectileFrameId.GrappleHorizontalFrame2FourBit] = 0x8435,
        }.ToFrozenDictionary();

    /// <summary>Ceres arrival spike spritemaps absent from level decompressed graphics.</summary>
    internal static readonly FrozenDictionary<CeresElevatorArrivalPose, ushort> ElevatorArrivalSpritemaps =
        new Dictionary<CeresElevatorArrivalPose, ushort>
        {
            [CeresElevatorArrivalPose.PadUnlit] = 0xB1BA,
            [CeresElevatorArrivalPose.PadLit] = 0xB1D0,
            [CeresElevatorArrivalPose.Platform] = 0x846D,
        }.ToFrozenDictionary();

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemyProjectileCompositionDefinitions)))
        {
            return;
        }
        // After naming the class, this registers each key enum followed by the frozen dictionary
        // type keyed by it, one pair per table.
        __registry.Name(typeof(EnemyProjectileCompositionDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemyProjectileCompositionDefinitions"));
        __registry.Enum<EnemyProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"), false);
        __registry.FrozenDictionary<EnemyProjectileFrameId, ushort>();
        __registry.Enum<CeresElevatorArrivalPose>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose"), false);
        __registry.FrozenDictionary<CeresElevatorArrivalPose, ushort>();
    }
}

/// <summary>Resolves composition spritemaps from source constants.</summary>
internal static partial class EnemyProjectileCompositionSources
{
    /// <summary>
    /// Checks ContainsKey before indexing, so an unlisted frame raises ArgumentOutOfRangeException
    /// carrying the frame value rather than a KeyNotFoundException. For example,
    /// GrappleHorizontalFrame2FourBit returns 0x8435, while any frame other than the two listed
    /// keys throws.
    /// </summary>
    internal static ushort Spritemap(EnemyProjectileFrameId frame)
    {
        if (!EnemyProjectileCompositionDefinitions.Spritemaps.ContainsKey(frame))
        {
            throw new ArgumentOutOfRangeException(nameof(frame), frame, "This projectile frame is not a bank-$8D composition.");
        }

        return EnemyProjectileCompositionDefinitions.Spritemaps[frame];
    }

    /// <summary>
    /// Only PadUnlit, PadLit and Platform are listed, and the lookup goes through
    /// Ensure.Listed.
    /// </summary>
    internal static ushort ElevatorArrivalSpritemap(CeresElevatorArrivalPose pose) =>
        Ensure.Listed(EnemyProjectileCompositionDefinitions.ElevatorArrivalSpritemaps, pose);

    /// <summary>
    /// This class keeps no static state of its own, so registration stops after the name.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemyProjectileCompositionSources)))
        {
            return;
        }
        __registry.Name(typeof(EnemyProjectileCompositionSources), new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemyProjectileCompositionSources"));
    }
}
