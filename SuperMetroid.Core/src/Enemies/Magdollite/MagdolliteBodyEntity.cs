/*
 * Represents the body part of a Magdollite in a room as an enemy entity, holding its own body
 * state and partner links beside the common part data kept by its base class. Each frame,
 * RunMainAi hands the place, body state, partners and Samus to the species behavior, and
 * AdvanceTypedAnimation advances the animation from that same body state, so both paths work on
 * one state object. The remaining members describe the entity to the state-graph registry: the
 * writer records the seven constructor arguments and then each level's own fields, and the visitor
 * walks the base part first, then body and Partners.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Magdollite;

internal sealed partial class MagdolliteBodyEntity : MagdollitePartEntity, IStateGraphNode
{
    /// <summary>
    /// Child-field descriptors used by the visitor; the names body and Partners label the two child
    /// links.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_0 =
        new("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyEntity", "body");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_1 =
        new("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyEntity", "Partners");
    /// <summary>
    /// Argument descriptors, one per public constructor parameter, named in parentheses to keep
    /// them apart from the child fields above.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_0 =
        new("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyEntity", "(species)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_1 =
        new("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyEntity", "(occupant)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_2 =
        new("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyEntity", "(place)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_3 =
        new("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyEntity", "(common)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_4 =
        new("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyEntity", "(partners)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_5 =
        new("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyEntity", "(body)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_6 =
        new("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyEntity", "(followUpRecipients)");

    /// <summary>
    /// Shared by RunMainAi and AdvanceTypedAnimation; being readonly, the reference set in the
    /// constructor stays the same for the entity's life.
    /// </summary>
    private readonly MagdolliteBodyState body;

    /// <summary>
    /// Takes already-built body state and follow-up recipients; the five-parameter constructor
    /// below derives both from the species.
    /// </summary>
    public MagdolliteBodyEntity(
        MagdolliteBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        MagdollitePartners partners,
        MagdolliteBodyState body,
        IReadOnlyList<RoomEnemyPlace> followUpRecipients)
        : base(species, occupant, place, common, followUpRecipients)
    {
        this.body = body;
        Partners = partners;
    }

    /// <summary>
    /// Used for fresh spawns: the species builds the initial body state for this place and these
    /// partners, and supplies the follow-up recipients for the place, before chaining to the full
    /// constructor.
    /// </summary>
    internal MagdolliteBodyEntity(
        MagdolliteBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        MagdollitePartners partners)
        : this(species, occupant, place, common, partners,
            species.InitializeMagdolliteBody(place, partners), species.FollowUpRecipientsOf(place))
    {
    }

    internal override MagdollitePartners Partners { get; }

    /// <summary>
    /// Ensure.NotNull checks the frame before Samus is read from it; the species call receives this
    /// part's place, body state and partners.
    /// </summary>
    public override void RunMainAi(IEnemyAiFrame frame) =>
        Species.RunMagdolliteBody(Place, body, Partners, Ensure.NotNull(frame, nameof(frame)).Samus);

    /// <summary>
    /// Goes through the static species method using only Place and this entity's body state.
    /// </summary>
    public override void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        MagdolliteBehavior.AdvanceMagdolliteBodyAnimation(Place, body);

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(MagdolliteBodyEntity)))
        {
            return;
        }

        // Registers a writer, a reader that rebuilds the entity from stored data, and a visitor;
        // Sequence registers the list type that holds the follow-up recipients.
        __registry.Node<MagdolliteBodyEntity>(
            new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyEntity", Array.Empty<Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity(__writer),
            __reader => new MagdolliteBodyEntity(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity(__visitor),
            null);
        __registry.Sequence<RoomEnemyPlace>();
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity(IStateGraphWriter __writer)
    {
        // Seven argument slots follow, in the same order as the public constructor's parameters:
        // species, occupant, place, common, partners, body and follow-up recipients; the
        // base-class accessors supply the four values the base holds and the recipients list.
        __writer.Fields(7);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_0);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Magdollite_MagdollitePartEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_1);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Magdollite_MagdollitePartEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Magdollite_MagdollitePartEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Magdollite_MagdollitePartEntity_3());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_4);
        __writer.Write(Partners);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_5);
        __writer.Write(body);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_6);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Magdollite_MagdollitePartEntity_4());
        // After the arguments, each level writes its own fields, most derived first; this class
        // declares none, so its block has zero fields.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_Magdollite_MagdollitePartEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity(IStateGraphWriter __writer) =>
        __writer.Fields(0);

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_0, body);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity_1, Partners);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity(IStateGraphVisitor __visitor)
    {
        // Base-part children are visited before this entity's body and Partners.
        __StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdollitePartEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodyEntity(__visitor);
    }
}
