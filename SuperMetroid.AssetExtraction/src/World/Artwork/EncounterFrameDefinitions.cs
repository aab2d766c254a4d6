using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Ceres.Artwork;
using SuperMetroid.Core.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.World.Artwork;

/// <summary>
/// Frames the encounter gallery draws for enemies whose artwork is assembled from several sources,
/// and frames drawn from another enemy's row.
/// </summary>
internal static partial class EncounterFrameDefinitions
{
    /// <summary>
    /// Filled once by the static constructor. ByEnemy's Ridley entry is this same array, and
    /// CeresRidley's list starts with its items in the same order.
    /// </summary>
    private static readonly EnemyFrameId[] RidleySupplements;

    /// <summary>Gets the frames the encounter gallery draws, by enemy.</summary>
    internal static IReadOnlyDictionary<EnemyDefinitionId, IReadOnlyList<EnemyFrameId>> ByEnemy { get; }

    /// <summary>
    /// Gets the frames drawn from another enemy's row, mapped to the enemy whose row holds them.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyFrameId, EnemyDefinitionId> DrawnInRowOf { get; } =
        new Dictionary<EnemyFrameId, EnemyDefinitionId>
        {
            [RidleyMainBodyFrameDefinitions.Rigid.RestingTail] = EnemyDefinitionId.RidleyTail,
        };

    /// <summary>Gets the Ridley supplemental frames the encounter gallery draws.</summary>
    internal static IReadOnlySet<EnemyFrameId> DrawnInEncounterRow { get; }

    /// <summary>
    /// The shapes mirror the members: the array for RidleySupplements, the set for
    /// DrawnInEncounterRow, the map of frames for DrawnInRowOf, and the sequence plus map for
    /// ByEnemy.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EncounterFrameDefinitions))) return;
        __registry.Name(typeof(EncounterFrameDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.World.Artwork.EncounterFrameDefinitions"));
        __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
        __registry.Array<EnemyFrameId>();
        __registry.Set<EnemyFrameId>();
        __registry.Enum<EnemyDefinitionId>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId"), false);
        __registry.Map<EnemyFrameId, EnemyDefinitionId>();
        __registry.Sequence<EnemyFrameId>();
        __registry.Map<EnemyDefinitionId, IReadOnlyList<EnemyFrameId>>();
    }

    static EncounterFrameDefinitions()
    {
        var supplements = new List<EnemyFrameId>();
        // Order is tail tips in turn order, then links, then every left-facing wing pose followed
        // by every right-facing one, not interleaved. With three wing poses, slots run L, L, L, R,
        // R, R.
        supplements.AddRange(RidleySupplementalVisualDefinitions.TailTipFrames.InTurnOrder);
        supplements.AddRange(RidleySupplementalVisualDefinitions.LinkFrames);
        supplements.AddRange(RidleySupplementalVisualDefinitions.WingBeat.Select(pose => pose.FacingLeft));
        supplements.AddRange(RidleySupplementalVisualDefinitions.WingBeat.Select(pose => pose.FacingRight));
        RidleySupplements = supplements.ToArray();
        // Built only after RidleySupplements is filled. Any duplicate frames collapse here but
        // stay in the array.
        DrawnInEncounterRow = new HashSet<EnemyFrameId>(RidleySupplements);
        // CeresRidley ends with RestingTail, which DrawnInRowOf maps to the RidleyTail row.
        ByEnemy = new Dictionary<EnemyDefinitionId, IReadOnlyList<EnemyFrameId>>
        {
            [EnemyDefinitionId.Ridley] = RidleySupplements,
            [EnemyDefinitionId.DasBaby] = [CeresFurnaceFrameDefinitions.Silhouetted],
            [EnemyDefinitionId.RidleyCeres] =
            [
                .. RidleySupplements,
                .. CeresBabyFrameDefinitions.ShownFrames.Select(entry => entry.Value),
                RidleyMainBodyFrameDefinitions.Rigid.RestingTail,
            ],
        };
    }
}
