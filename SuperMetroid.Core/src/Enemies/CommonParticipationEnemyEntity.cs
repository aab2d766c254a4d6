/*
 * Supplies default enemy reactions for species that follow the common participation rules. The
 * hurt, touch, shot and power-bomb answers are looked up from the occupant's definition through
 * EnemyCommonParticipation's static helpers, and touch handling runs on the held common instance.
 * The bomb hooks decline by default. Every reaction is virtual, so a species overrides only what
 * differs. The state-graph members let subclasses save the three constructor arguments, write or
 * visit the held values, and restore the common instance, while the occupant and place are passed
 * to the reader's Fixed call.
 */
namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The base of the creatures that keep every behaviour of common enemy AI participation: their hurt check, shot
/// reaction, touch reaction and power-bomb reaction come from the occupant's definition, and bombs are left to the
/// common layer unless a species overrides them.
/// </summary>
internal abstract partial class CommonParticipationEnemyEntity : IEnemyEntity, IEnemyHurtReaction, IEnemyFrozenAi,
    IEnemyTouchReaction, IEnemyShotReaction, IEnemyBombReaction, IEnemyPowerBombReaction, IStateGraphNode
{
    /// <summary>
    /// The only value restored by reassignment; ReactToTouch forwards to it.
    /// </summary>
    private EnemyCommonParticipation common;

    protected CommonParticipationEnemyEntity(RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        this.common = common;
        // Occupant must not be null, because every definition lookup below goes through
        // Occupant.Definition. Common and place are stored unchecked.
        Occupant = Ensure.NotNull(occupant, nameof(occupant));
        Place = place;
    }

    /// <summary>The placement this controller drives, for its delayed changes.</summary>
    internal RoomEnemyOccupant Occupant { get; }

    /// <summary>The creature this occupant is.</summary>
    internal RoomEnemyPlace Place { get; }

    /// <summary>
    /// No capabilities unless a species overrides this.
    /// </summary>
    public virtual EnemyCapabilities Capabilities => EnemyCapabilities.None;

    /// <summary>
    /// Whether this species' definition names the common power-bomb reaction.
    /// </summary>
    protected bool LeavesPowerBombToSpecies =>
        Occupant.Definition.PowerBombReaction == EnemyReaction.CommonPowerBomb;

    /// <summary>
    /// Ignores the frame and answers only from the definition, through HasInertHurt.
    /// </summary>
    public virtual bool RunHurt(RoomEnemyFrame frame)
    {
        return EnemyCommonParticipation.HasInertHurt(Occupant.Definition);
    }

    /// <summary>
    /// By default a frozen enemy never preempts its frozen turn, and RunFrozen does nothing.
    /// </summary>
    public virtual bool PreemptFrozenTurn()
    {
        return false;
    }

    public virtual void RunFrozen()
    {
    }

    /// <summary>
    /// Read from the definition on every access, like ShotReaction and PowerBombReaction.
    /// </summary>
    public virtual bool ReactsToTouch => EnemyCommonParticipation.ReactsToTouch(Occupant.Definition);

    public virtual void ReactToTouch(EnemyTouchContext context) => common.ReactToTouch(context);

    public virtual EnemyShotReaction ShotReaction => EnemyCommonParticipation.ShotReaction(Occupant.Definition);

    /// <summary>
    /// Both bomb hooks return false by default, and CommonBombDamageReaction answers PlainCommon
    /// whatever the context.
    /// </summary>
    public virtual bool TryReactToBomb(EnemyBombContext context) => false;

    public virtual bool TryReplaceCommonBombDamage(EnemyBombContext context) => false;

    public virtual EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) => EnemyBombReaction.PlainCommon;

    public virtual EnemyPowerBombReaction PowerBombReaction => EnemyCommonParticipation.PowerBombReaction(Occupant.Definition);

    /// <summary>
    /// These three accessors return the constructor arguments in constructor order, so a subclass
    /// can write them as its own restore arguments.
    /// </summary>
    protected RoomEnemyOccupant __StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0()
    {
        return Occupant;
    }

    protected RoomEnemyPlace __StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1()
    {
        return Place;
    }

    protected EnemyCommonParticipation __StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2()
    {
        return common;
    }

    /// <summary>
    /// Writes a three-field header with the occupant, place and common arguments under their
    /// parenthesised names. It then writes the own block, which holds only Occupant.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2());
        __StateWriteOwn_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0);
        __writer.Write(Occupant);
    }

    /// <summary>
    /// Writes all three held values under their plain field names, in the same order that
    /// RestoreOwn reads them back.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0);
        __writer.Write(Occupant);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1);
        __writer.Write(Place);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2);
        __writer.Write(common);
    }

    /// <summary>
    /// Reports all three held values to the visitor as children.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0, Occupant);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1, Place);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2, common);
    }

    protected void __StateVisit_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__visitor);
    }

    /// <summary>
    /// Occupant and Place are get-only, so they are handed to Fixed instead of being assigned. Only
    /// common takes the value read back. The field order must match the writer's.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(IStateGraphReader __reader)
    {
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0);
        __reader.Fixed(Occupant);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1);
        __reader.Fixed(Place);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2);
        common = __reader.Read<EnemyCommonParticipation>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// The class is abstract, so it registers only its name, with no writer, factory or visitor. A
    /// false result from Begin ends the call first.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CommonParticipationEnemyEntity)))
        {
            return;
        }
        __registry.Name(typeof(CommonParticipationEnemyEntity),
            new StateGraphName("SuperMetroid.Core.Enemies.CommonParticipationEnemyEntity"));
    }

    /// <summary>
    /// Plain names label held values, and the parenthesised names further down label constructor
    /// arguments.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0 =
        new StateGraphField("SuperMetroid.Core.Enemies.CommonParticipationEnemyEntity", "Occupant");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1 =
        new StateGraphField("SuperMetroid.Core.Enemies.CommonParticipationEnemyEntity", "Place");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2 =
        new StateGraphField("SuperMetroid.Core.Enemies.CommonParticipationEnemyEntity", "common");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0 =
        new StateGraphField("SuperMetroid.Core.Enemies.CommonParticipationEnemyEntity", "(occupant)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1 =
        new StateGraphField("SuperMetroid.Core.Enemies.CommonParticipationEnemyEntity", "(place)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2 =
        new StateGraphField("SuperMetroid.Core.Enemies.CommonParticipationEnemyEntity", "(common)");
}
