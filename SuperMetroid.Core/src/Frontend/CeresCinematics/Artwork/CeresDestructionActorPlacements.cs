using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

/// <summary>
/// Exactly one gameplay and colour binding for every reusable actor in the story.
/// </summary>
public sealed partial class CeresDestructionActorPlacements
{
    internal CeresDestructionActorPlacements(
        IEnumerable<CeresDestructionActorPlacement> placements)
    {
        // Keyed by Role so that each role resolves to exactly one placement; the label names this
        // table to the indexer.
        this.placements = CeresPlacementsByRole.Index(
            placements,
            placement => placement.Role,
            "The Ceres destruction");
    }

    /// <summary>
    /// The reference is fixed, but code in this assembly can still change the entries.
    /// </summary>
    internal readonly Dictionary<CeresDestructionActorRole, CeresDestructionActorPlacement> placements;

    /// <summary>
    /// The actor bound to a destruction role.
    /// </summary>
    public CeresDestructionActorPlacement this[CeresDestructionActorRole role] =>
        CeresPlacementsByRole.Of(placements, role);
}
