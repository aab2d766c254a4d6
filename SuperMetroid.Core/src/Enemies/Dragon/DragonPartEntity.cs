/*
 * Gives each Dragon part its hit and touch answers and saves its state in the state graph. Each
 * answer depends on which Dragon contract the part's occupant declares. When the occupant declares
 * the species contract, the part uses a reaction from DragonBehavior, built once and cached, whose
 * follow-up is CarryHitOn. CarryHitOn passes the hit enemy on to FollowUpRecipient. Otherwise the
 * base entity answers. For saving, the part writes its constructor arguments, then its fields,
 * then its base's fields. Restoring reads the same fields back in the same order.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Enemies.Dragon;

/// <summary>
/// The entity of one Dragon part. Beam, bomb and power-bomb hits that select
/// the Dragon's shot contract carry on to the part's follow-up place. A part
/// whose occupant declares the Dragon's touch contract spends its contact
/// through the species instead of answering it locally.
/// </summary>
internal abstract partial class DragonPartEntity : CommonParticipationEnemyEntity,
    IEnemyPrivateShotReaction, IStateGraphNode
{
    /// <summary>
    /// Not readonly, because restoring assigns it again from the reader.
    /// </summary>
    private DragonBehavior species;

    protected DragonPartEntity(
        DragonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        RoomEnemyPlace followUpRecipient)
        : base(occupant, place, common)
    {
        this.species = species;
        // FollowUpRecipient is get-only and is set only here, so restoring checks it with Fixed
        // instead of assigning it.
        FollowUpRecipient = followUpRecipient;
    }

    private protected DragonBehavior Species => species;

    private RoomEnemyPlace FollowUpRecipient { get; }

    // Each part answers its own hits by the same species rule as an unsplit
    // Dragon, carrying the hit on to its follow-up place.
    private EnemyShotReaction? OwnShot;

    /// <summary>
    /// Built on first read and then kept, so repeated reads return the same reaction instance. The
    /// CarryHitOn overload is picked by the delegate type the species factory expects.
    /// </summary>
    private EnemyShotReaction OwnShotReaction =>
        OwnShot ??= DragonBehavior.DragonShotReaction(CarryHitOn);

    /// <summary>
    /// Cache for the species bomb reaction; it stays null until OwnBombReaction is first read.
    /// </summary>
    private EnemyBombReaction? OwnBomb;

    private EnemyBombReaction OwnBombReaction =>
        OwnBomb ??= DragonBehavior.DragonBombReaction(CarryHitOn);

    /// <summary>
    /// Cache for the species power-bomb reaction; it stays null until OwnPowerBombReaction is first
    /// read.
    /// </summary>
    private EnemyPowerBombReaction? OwnPowerBomb;

    private EnemyPowerBombReaction OwnPowerBombReaction =>
        OwnPowerBomb ??= DragonBehavior.DragonPowerBombReaction(CarryHitOn);

    /// <summary>
    /// Each CarryHitOn overload hands the hit context's Enemy to EnemyPartnerHits.CarryOnto, with
    /// this part's follow-up place as the target. This overload and the bomb overload check context
    /// with Ensure.NotNull first.
    /// </summary>
    internal void CarryHitOn(EnemyShotHitContext context) =>
        EnemyPartnerHits.CarryOnto(
            Ensure.NotNull(context).Enemy,
            FollowUpRecipient);

    internal void CarryHitOn(EnemyBombHitContext context) =>
        EnemyPartnerHits.CarryOnto(
            Ensure.NotNull(context).Enemy,
            FollowUpRecipient);

    /// <summary>
    /// Reads context.Enemy directly; __StateRegister records this overload wrapped in an
    /// EnemyPowerBombStage.
    /// </summary>
    internal void CarryHitOn(EnemyPowerBombContext context) =>
        EnemyPartnerHits.CarryOnto(context.Enemy, FollowUpRecipient);

    // A part whose occupant declares `Dragon.Touch` leaves its contact to the
    // species, which spends it together with the follow-up place. A part
    // carrying its own individual contact definition still answers through
    // the per-part entity like any individual enemy.
    private bool LeavesTouchToDragon =>
        ReferenceEquals(Occupant.Definition.Touch, DragonReactions.Touch);

    /// <summary>
    /// True whenever the touch is left to the Dragon, even if the base entity would not react to
    /// touch.
    /// </summary>
    public override bool ReactsToTouch =>
        LeavesTouchToDragon || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        // The match is by reference: only the DragonReactions.Touch object itself counts, not an
        // equal but separate reaction.
        if (LeavesTouchToDragon)
        {
            Species.ReactToDragonTouch(context, FollowUpRecipient);

            // Returning here keeps the base entity from also answering the same contact.
            return;
        }

        base.ReactToTouch(context);
    }

    /// <summary>
    /// Also chosen by reference identity. Any other shot definition, including an equal copy of
    /// Dragon.Shot, falls back to the base reaction.
    /// </summary>
    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, DragonReactions.Shot)
            ? OwnShotReaction
            : base.ShotReaction;

    // A bomb selecting `Dragon.Shot` answers through the species reaction,
    // while any other selected shot keeps the per-part entity's own declared
    // reaction.
    public override EnemyBombReaction CommonBombDamageReaction(
        EnemyBombContext context) =>
        ReferenceEquals(context.SelectedShot, DragonReactions.Shot)
            ? OwnBombReaction
            : base.CommonBombDamageReaction(context);

    /// <summary>
    /// Uses the cached species power-bomb reaction when LeavesPowerBombToSpecies holds; otherwise
    /// uses the base entity's reaction.
    /// </summary>
    public override EnemyPowerBombReaction PowerBombReaction =>
        LeavesPowerBombToSpecies
            ? OwnPowerBombReaction
            : base.PowerBombReaction;

    /// <summary>
    /// Claims as private only the exact DragonReactions.Shot object, the same contract for which
    /// ShotReaction switches to the species rule.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        ReferenceEquals(reaction, DragonReactions.Shot);

    [SuppressMessage(
        "Maintainability",
        "CA1502:Avoid excessive complexity",
        Justification = "A state-graph enclosure registers exactly its " +
            "declared fields and method delegates; its length grows linearly " +
            "with those members.")]
    internal static new void __StateRegister(IStateGraphRegistry __registry)
    {
        // Nothing more is registered when Begin returns false.
        if (!__registry.Begin(typeof(DragonPartEntity)))
        {
            return;
        }

        __registry.Name(typeof(DragonPartEntity), new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonPartEntity"));
        // Each entry pairs a fixed text key with a function that rebinds CarryHitOn to a given
        // target. The function yields null when the target is not a DragonPartEntity.
        __registry.Method<System.Action<EnemyShotHitContext>>("SuperMetroid.Core.Enemies.Dragon.DragonPartEntity::CarryHitOn(SuperMetroid.Core.Enemies.EnemyShotHitContext)", __target => (__target as DragonPartEntity) is { } __typed ? __typed.CarryHitOn : null);
        __registry.Method<System.Action<EnemyBombHitContext>>("SuperMetroid.Core.Enemies.Dragon.DragonPartEntity::CarryHitOn(SuperMetroid.Core.Enemies.EnemyBombHitContext)", __target => (__target as DragonPartEntity) is { } __typed ? __typed.CarryHitOn : null);
        // The power-bomb overload is wrapped in an EnemyPowerBombStage rather than a
        // System.Action.
        __registry.Method<EnemyPowerBombStage>("SuperMetroid.Core.Enemies.Dragon.DragonPartEntity::CarryHitOn(SuperMetroid.Core.Enemies.EnemyPowerBombContext)", __target => (__target as DragonPartEntity) is { } __typed ? new EnemyPowerBombStage(__typed.CarryHitOn) : null);
    }

    /// <summary>
    /// Names in parentheses describe constructor arguments, written by the restore-order method.
    /// Plain names describe stored fields, written by the OwnAll method and read by the restore
    /// method.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_0 = new("SuperMetroid.Core.Enemies.Dragon.DragonPartEntity", "FollowUpRecipient");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_1 = new("SuperMetroid.Core.Enemies.Dragon.DragonPartEntity", "species");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_0 = new("SuperMetroid.Core.Enemies.Dragon.DragonPartEntity", "(species)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_1 = new("SuperMetroid.Core.Enemies.Dragon.DragonPartEntity", "(occupant)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_2 = new("SuperMetroid.Core.Enemies.Dragon.DragonPartEntity", "(place)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_3 = new("SuperMetroid.Core.Enemies.Dragon.DragonPartEntity", "(common)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_4 = new("SuperMetroid.Core.Enemies.Dragon.DragonPartEntity", "(followUpRecipient)");

    /// <summary>
    /// These argument accessors let subclasses write this type's constructor arguments. The three
    /// in the middle pass through to CommonParticipationEnemyEntity's own accessors.
    /// </summary>
    protected DragonBehavior __StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_0() => Species;

    protected RoomEnemyOccupant __StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_1() => __StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0();

    protected RoomEnemyPlace __StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_2() => __StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1();

    protected EnemyCommonParticipation __StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_3() => __StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2();

    protected RoomEnemyPlace __StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_4() => FollowUpRecipient;

    /// <summary>
    /// Writes the five constructor arguments in parameter order, then this level's own fields
    /// (none), then the base entity's fields. The count passed to Fields must match the number of
    /// Field and Write pairs that follow.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_0);
        __writer.Write(Species);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_1);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_3());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_4);
        __writer.Write(FollowUpRecipient);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Writes the two stored fields in the same order in which __StateRestoreOwn reads them back.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_0);
        __writer.Write(FollowUpRecipient);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_1);
        __writer.Write(Species);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_0, FollowUpRecipient);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_1, Species);
    }

    /// <summary>
    /// Visits the base entity's children before this part's two children.
    /// </summary>
    protected void __StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity(IStateGraphReader __reader)
    {
        // The count and order here must match the OwnAll writer. FollowUpRecipient is only checked
        // with Fixed, while species is replaced by the value the reader returns.
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_0);
        __reader.Fixed(FollowUpRecipient);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_1);
        species = __reader.Read<DragonBehavior>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
}
