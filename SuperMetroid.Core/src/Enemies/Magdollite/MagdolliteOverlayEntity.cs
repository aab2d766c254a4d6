/*
 * Runs one Magdollite overlay part by handing each frame's AI and animation step to the species
 * behavior, together with the part's place and its own overlay state. The short constructor gets
 * that state and the follow-up recipients from the species, then chains to the full constructor.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies.Magdollite;

[StateGraph]
internal sealed partial class MagdolliteOverlayEntity : MagdollitePartEntity, IStateGraphNode
{
    [StateGraphRestoreOrder]
    public MagdolliteOverlayEntity(MagdolliteBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, MagdollitePartners partners, MagdolliteOverlayState overlay, IReadOnlyList<RoomEnemyPlace> followUpRecipients) : base(species, occupant, place, common, followUpRecipients)
    {
        this.overlay = overlay;
        Partners = partners;
    }

    /// <summary>
    /// Both species lookups use the same place, and they run before the base constructor does.
    /// </summary>
    internal MagdolliteOverlayEntity(MagdolliteBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, MagdollitePartners partners) : this(species, occupant, place, common, partners, species.InitializeMagdolliteOverlay(place, partners), species.FollowUpRecipientsOf(place))
    {
    }

    [StateGraph]
    internal override MagdollitePartners Partners { get; }

    private readonly MagdolliteOverlayState overlay;

    public override void RunMainAi(IEnemyAiFrame frame)
    {
        // The frame is null-checked first, and only its Samus is passed on.
        MagdolliteBehavior.RunMagdolliteOverlay(Place, overlay, Partners,
            Ensure.NotNull(frame, nameof(frame)).Samus);
    }

    public override void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        // Uses the same overlay state instance as the main AI.
        Species.AdvanceMagdolliteOverlayAnimation(Occupant, Place, overlay, context);
    }
}
