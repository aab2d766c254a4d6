/*
 * Concrete entity for the Dragon's wing part. It keeps its own DragonWingState and advances it on
 * each typed-animation cue. SetUp is where a new wing gets its initialized state and its follow-up
 * place from the species. Hits and touches come through DragonPartEntity. Saving writes six
 * constructor arguments, then the part and base fields. Restoring builds the entity through a
 * constructor that takes the reader.
 */
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Enemies.Dragon;

/// <summary>
/// The wing part's own entity: a single <see cref="DragonWingState"/> the
/// part advances alone. Hits carry on through
/// <see cref="DragonPartEntity"/> to its follow-up place.
/// </summary>
internal sealed partial class DragonWingEntity : DragonPartEntity,
    IEnemyTypedAnimation, IStateGraphNode
{
    /// <summary>
    /// Readonly. The same state object is advanced in place and is set again only through a
    /// constructor.
    /// </summary>
    private readonly DragonWingState ownState;

    /// <summary>
    /// Expects ownState to be initialized already; SetUp is the path that initializes it.
    /// </summary>
    public DragonWingEntity(
        DragonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        DragonWingState ownState,
        RoomEnemyPlace followUpRecipient)
        : base(species, occupant, place, common, followUpRecipient)
    {
        this.ownState = ownState;
    }

    /// <summary>
    /// Arguments are evaluated left to right, so InitializeDragonWing(place, state) runs before
    /// species.FollowUpRecipientOf(place). The initialized state becomes ownState, and the
    /// follow-up place becomes the hit target used by CarryHitOn.
    /// </summary>
    internal static DragonWingEntity SetUp(
        DragonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        DragonWingState state) =>
        new(
            species,
            occupant,
            place,
            common,
            DragonBehavior.InitializeDragonWing(place, state),
            species.FollowUpRecipientOf(place));

    /// <summary>
    /// The cue context is not read; advancing depends only on Place and ownState.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        DragonBehavior.AdvanceDragonWingTypedAnimation(Place, ownState);

    /// <summary>
    /// Field descriptor for ownState. The descriptors in parentheses below name the six constructor
    /// arguments in parameter order.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity_0 = new("SuperMetroid.Core.Enemies.Dragon.DragonWingEntity", "ownState");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity_0 = new("SuperMetroid.Core.Enemies.Dragon.DragonWingEntity", "(species)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity_1 = new("SuperMetroid.Core.Enemies.Dragon.DragonWingEntity", "(occupant)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity_2 = new("SuperMetroid.Core.Enemies.Dragon.DragonWingEntity", "(place)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity_3 = new("SuperMetroid.Core.Enemies.Dragon.DragonWingEntity", "(common)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity_4 = new("SuperMetroid.Core.Enemies.Dragon.DragonWingEntity", "(ownState)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity_5 = new("SuperMetroid.Core.Enemies.Dragon.DragonWingEntity", "(followUpRecipient)");

    /// <summary>
    /// Writes the six constructor arguments, reusing DragonPartEntity's accessors for the inherited
    /// ones. It then writes this level's own fields (none), DragonPartEntity's two fields, and
    /// CommonParticipationEnemyEntity's fields. It calls the part's OwnAll writer, not its
    /// restore-order writer, so the part's five arguments are not written twice.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(6);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity_0);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity_1);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_3());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity_4);
        __writer.Write(ownState);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity_5);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_4());
        __StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// ownState is the wing's only child node.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity_0, ownState);
    }

    /// <summary>
    /// Visits the base chain first, then ownState.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static new void __StateRegister(IStateGraphRegistry __registry)
    {
        // Nothing more is registered when Begin returns false.
        if (!__registry.Begin(typeof(DragonWingEntity)))
        {
            return;
        }

        // The node's writer uses the six-argument restore order, its factory builds the wing from
        // the reader, and its visitor walks the base chain before ownState.
        __registry.Node<DragonWingEntity>(new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonWingEntity"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity(__writer);
        }, __reader => new DragonWingEntity(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonWingEntity(__visitor), null);
    }
}
