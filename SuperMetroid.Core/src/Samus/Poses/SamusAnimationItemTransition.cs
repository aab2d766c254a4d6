/*
 * Animation cue that ties an equipment flag to two poses, one for when the item is not equipped
 * and one for when it is. Match passes the record and the caller's context to the cases'
 * ItemTransition handler, and PublishedPoses exposes both poses.
 */
namespace SuperMetroid.Core.Samus.Poses;


[StateGraph(RestoreOwnOrder = new[] { nameof(SamusAnimationItemTransition.Item), nameof(SamusAnimationItemTransition.Unequipped), nameof(SamusAnimationItemTransition.Equipped) })]
internal sealed partial record SamusAnimationItemTransition
    : SamusAnimationCue
{
    public SamusAnimationItemTransition(
        Progression.SamusEquipmentFlags Item,
        SamusPoseId Unequipped,
        SamusPoseId Equipped)
    {
        this.Item = Item;
        this.Unequipped = Unequipped;
        this.Equipped = Equipped;
    }

    public Progression.SamusEquipmentFlags Item { get; init; }
    public SamusPoseId Unequipped { get; init; }
    public SamusPoseId Equipped { get; init; }

    // The outputs follow the constructor's parameter order, so a deconstructed value can be passed
    // straight back to the constructor.
    public void Deconstruct(
        out Progression.SamusEquipmentFlags Item,
        out SamusPoseId Unequipped,
        out SamusPoseId Equipped)
    {
        Item = this.Item;
        Unequipped = this.Unequipped;
        Equipped = this.Equipped;
    }

    internal override TResult Match<TContext, TResult>(
        SamusAnimationCueCases<TContext, TResult> cases,
        TContext context)
        => Ensure.NotNull(cases, nameof(cases)).ItemTransition(this, context);

    // Unequipped comes before Equipped, and both are listed whatever the Item flag holds.
    internal override IReadOnlyList<SamusPoseId> PublishedPoses
        => [Unequipped, Equipped];
}
