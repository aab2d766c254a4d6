using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Enemies.Gunship;

/// <summary>
/// The lower piece of the Gunship.
/// </summary>
internal sealed partial class GunshipBottomEntity : CommonParticipationEnemyEntity, IEnemyTypedAnimation
{
    /// <summary>
    /// Per-room state that the parent owns and hands in. This piece never replaces it and passes it
    /// to GunshipBehavior on every animation step, so all Gunship pieces work from one instance.
    /// </summary>
    private readonly GunshipPieceState ownState;

    /// <summary>
    /// Creates the half with its room identity and parent-owned state.
    /// </summary>
    /// <param name="occupant">The lower occupant identity.</param>
    /// <param name="place">The hydrated room.</param>
    /// <param name="common">The common participation.</param>
    /// <param name="state">The shared per-room state.</param>
    public GunshipBottomEntity(RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, GunshipPieceState state)
        : base(occupant, place, common)
    {
        ownState = Ensure.NotNull(state, nameof(state));
    }

    /// <summary>
    /// Advances the Gunship's animation with the shared state.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) => GunshipBehavior.AdvanceGunshipAnimation(Place, ownState);
}
