#pragma warning disable

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

using System;

using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// The ROM-owned floor-character cache.
///
/// <para>
/// Three floor scene slots share one overlay window, so every slot owns its character
/// recipes independently.
/// </para>
///
/// <para>
/// This is still a description. No metatile selectors, loaded graphics, tilesheet, or
/// source-file provenance leaves this graph.
/// </para>
/// </summary>
public sealed partial class EndingFloorCharacters
{
    /// <summary>
    /// One cache per floor scene slot. The indexer maps each EndingFloorSceneId to exactly one of
    /// these, and any other id value throws instead of falling back to a slot.
    /// </summary>
    private readonly EndingFloorSceneCharacters sideCloudEscape;
    private readonly EndingFloorSceneCharacters topAndBottomCloudEscape;
    private readonly EndingFloorSceneCharacters planetExplosion;

    /// <summary>
    /// All four caches are supplied together and can never be replaced afterwards, so each slot's
    /// recipes stay fixed for this object's lifetime.
    /// </summary>
    public EndingFloorCharacters(
        EndingFloorSceneCharacters sideCloudEscape,
        EndingFloorSceneCharacters topAndBottomCloudEscape,
        EndingFloorSceneCharacters planetExplosion,
        EndingRewardIconCharacters rewardIcon)
    {
        this.sideCloudEscape = Ensure.NotNull(sideCloudEscape, nameof(sideCloudEscape));
        this.topAndBottomCloudEscape = Ensure.NotNull(topAndBottomCloudEscape, nameof(topAndBottomCloudEscape));
        this.planetExplosion = Ensure.NotNull(planetExplosion, nameof(planetExplosion));
        // The reward icon sits outside the scene slots, so the indexer never returns it. It is
        // reachable only through RewardIcon.
        this.RewardIcon = Ensure.NotNull(rewardIcon, nameof(rewardIcon));
    }

    /// <summary>Returns the cache used by <paramref name="id"/>.</summary>
    public EndingFloorSceneCharacters this[EndingFloorSceneId id] => id switch
    {
        EndingFloorSceneId.SideCloudEscape => this.sideCloudEscape,
        EndingFloorSceneId.TopAndBottomCloudEscape => this.topAndBottomCloudEscape,
        EndingFloorSceneId.PlanetExplosion => this.planetExplosion,
        _ => throw new ArgumentOutOfRangeException(nameof(id)),
    };

    /// <summary>The intact story snapshot's separate Screw Attack reward-icon cache.</summary>
    public EndingRewardIconCharacters RewardIcon { get; }
}
