using System.Collections.Frozen;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Applies one start placement to a sorted vanilla projectile-frame set.
/// </summary>
/// <param name="Placement">The trail placement shared by every frame in the group.</param>
/// <param name="Frames">The sorted projectile frames in the group.</param>
internal sealed partial record ProjectileTrailPlacementGroup(
    ProjectileTrailPlacement Placement,
    SamusProjectileFrameId[] Frames)
{
    /// <summary>
    /// Indexes sorted projectile-frame groups by projectile-frame ID.
    /// </summary>
    /// <param name="groups">Sorted projectile-frame placement groups.</param>
    /// <returns>A frozen projectile-frame ID lookup table.</returns>
    internal static FrozenDictionary<SamusProjectileFrameId, ProjectileTrailPlacement> ByFrame(
        ProjectileTrailPlacementGroup[] groups)
    {
        // Built as a plain dictionary first so Add rejects duplicates: a frame listed in two
        // groups throws ArgumentException instead of silently keeping one placement.
        var byFrame = new Dictionary<SamusProjectileFrameId, ProjectileTrailPlacement>();
        foreach (var group in Ensure.NotNull(groups, nameof(groups)))
            foreach (var frame in group.Frames)
                byFrame.Add(frame, group.Placement);
        // Frozen only after every group is added, so callers share one fixed table.
        return byFrame.ToFrozenDictionary();
    }
}
