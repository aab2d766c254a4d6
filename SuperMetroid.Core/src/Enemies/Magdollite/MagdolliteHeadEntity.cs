/*
 * Connects one Magdollite head to the room's enemy loop, keeping its spawn settings and partners
 * and passing each AI frame and animation step to static MagdolliteBehavior methods, which read
 * the head's state through those partners.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Enemies.Magdollite;

/// <summary>
/// One Magdollite head. Phase changes go through the head's own
/// <see cref="MagdolliteHeadState"/>, reached through its partners.
/// </summary>
[StateGraph]
internal sealed partial class MagdolliteHeadEntity(MagdolliteBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
    EnemyCommonParticipation common, MagdolliteHeadSpawnSettings settings,
    MagdollitePartners partners, IReadOnlyList<RoomEnemyPlace> followUpRecipients)
    : MagdollitePartEntity(species, occupant, place, common, followUpRecipients), IStateGraphNode
{
    /// <summary>
    /// Builds the partners by asking the species to initialize this head from the settings, place
    /// and Samus; surroundings is null-checked before its Samus is read.
    /// </summary>
    internal MagdolliteHeadEntity(
        MagdolliteBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common,
        EnemyPopulationSurroundings surroundings, MagdolliteHeadSpawnSettings settings)
        : this(species, occupant, place, common, settings,
            species.InitializeMagdolliteHead(occupant, settings, place, Ensure.NotNull(surroundings, nameof(surroundings)).Samus),
            species.FollowUpRecipientsOf(place))
    {
    }

    internal override MagdollitePartners Partners { get; } = partners;

    /// <summary>
    /// Looked up through Partners on each access rather than stored, so it follows whatever head
    /// state the partners hold.
    /// </summary>
    private MagdolliteHeadState Head => Partners.HeadState;

    private MagdolliteHeadSpawnSettings Settings { get; } = Ensure.NotNull(settings, nameof(settings));

    public override void RunMainAi(IEnemyAiFrame frame) =>
        MagdolliteBehavior.RunMagdolliteHead(Settings, Place, Head, Partners, Ensure.NotNull(frame, nameof(frame)).Samus);

    public override void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        MagdolliteBehavior.AdvanceMagdolliteHeadAnimation(Place, Head, Partners);
}
