/*
 * Holds the Zebes reveal placements keyed by actor role and answers lookups by role;
 * CeresPlacementsByRole does both the indexing and the lookup.
 */
#nullable enable annotations

namespace SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

/// <summary>
/// The Zebes reveal placements, one per actor role.
/// </summary>
[StateGraph(
    "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresRevealActorPlacements")]
public sealed partial class CeresRevealActorPlacements : IStateGraphNode
{
    internal readonly Dictionary<ZebesRevealActorRole, CeresRevealActorPlacement> placements;

    /// <summary>
    /// Keys each placement by its Role and passes "The Zebes reveal" as the label naming this set.
    /// </summary>
    internal CeresRevealActorPlacements(
        IEnumerable<CeresRevealActorPlacement> placements) =>
        this.placements = CeresPlacementsByRole.Index(
            placements, p => p.Role, "The Zebes reveal");

    public CeresRevealActorPlacement this[ZebesRevealActorRole role] =>
        CeresPlacementsByRole.Of(placements, role);
}
