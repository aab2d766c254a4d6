/*
 * Gives Kraid limbs that act as enemies of their own a common base. Each subclass names the
 * animated part it drives and its shot reaction, and this base reads placement and depth from that
 * part's pose and advances the part's script through the species' limb collection. The remaining
 * members write, visit, restore and register the limb in a state graph: the five constructor
 * arguments are written as named fields, then this class's fields (none), then those of its bases.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Base for the Kraid limbs that run their own per-part animation script as an enemy of
/// their own; placement and depth come from the part's current pose.
/// </summary>
internal abstract partial class KraidLimbEntity : KraidEntity, IEnemyTypedAnimation, IPlacedEnemyPicture, IStateGraphNode
{
    /// <summary>
    /// The picture and animation members here all read through this part.
    /// </summary>
    internal abstract KraidAnimatedPartState Part { get; }

    protected KraidLimbEntity(KraidBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, KraidEnemyState encounter)
        : base(species, occupant, place, common, encounter)
    {
    }

    /// <summary>
    /// With no pose, placement falls back to Offset16.Zero instead of null.
    /// </summary>
    public Offset16<RoomPixels> PicturePlacement => Pose?.Placement ?? Offset16<RoomPixels>.Zero;
    /// <summary>
    /// Unlike placement, depth has no fallback and is null whenever the part has no pose.
    /// </summary>
    public ActorDepth? PictureDepth => Pose?.Depth;

    /// <summary>
    /// Read from Part on every access, so placement and depth follow the part's current pose.
    /// </summary>
    private KraidPartPose? Pose => Part.Pose;

    // Advances this limb's part script through the species' limb collection.
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) => Species.Limbs.AdvanceKraidPartAnimation(Part);

    /// <summary>
    /// Routes to LimbShotReaction, so each concrete limb must supply its own reaction.
    /// </summary>
    public override EnemyShotReaction ShotReaction => LimbShotReaction;
    protected abstract EnemyShotReaction LimbShotReaction { get; }

    /// <summary>
    /// Combines both frame-hitbox flags, for hits against Samus and against projectiles.
    /// </summary>
    public override EnemyCapabilities Capabilities => EnemyCapabilities.SamusFrameHitboxes | EnemyCapabilities.ProjectileFrameHitboxes;

    /// <summary>
    /// The five argument accessors forward to KraidEntity's at the same index, in constructor
    /// order: species, occupant, place, common, encounter.
    /// </summary>
    protected KraidBehavior __StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_0() => __StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidEntity_0();

    protected RoomEnemyOccupant __StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_1() => __StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidEntity_1();

    protected RoomEnemyPlace __StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_2() => __StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidEntity_2();

    protected EnemyCommonParticipation __StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_3() => __StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidEntity_3();

    protected KraidEnemyState __StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_4() => __StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidEntity_4();

    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity(IStateGraphWriter __writer)
    {
        // The count 5 must match the Field and Write pairs below; adding or reordering an argument
        // means changing both.
        __writer.Fields(5);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_0);
        __writer.Write(__StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_1);
        __writer.Write(__StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidEntity_3());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_4);
        __writer.Write(__StateArgument_SuperMetroid_Core_Bosses_Kraid_KraidEntity_4());
        // After the arguments come this class's own fields, then all of KraidEntity's, then all of
        // CommonParticipationEnemyEntity's.
        __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Bosses_Kraid_KraidEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity(IStateGraphWriter __writer)
    {
        // The limb stores no fields of its own, so the count is zero.
        __writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity(IStateGraphVisitor __visitor)
    {
        // KraidEntity's part of the graph is visited before this class's own, which is empty.
        __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity(IStateGraphReader __reader)
    {
        // Zero matches the count the own-field writer announces.
        __reader.Fields(0);
    }

    /// <summary>
    /// Describing a limb through the node interface registers the whole class via the static
    /// method.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(KraidLimbEntity)))
            return;

        __registry.Name(typeof(KraidLimbEntity), new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidLimbEntity"));
    }

    /// <summary>
    /// Each descriptor pairs this class's full name with an argument name in parentheses, used in
    /// the same order by the write method.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_0 = new("SuperMetroid.Core.Bosses.Kraid.KraidLimbEntity", "(species)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_1 = new("SuperMetroid.Core.Bosses.Kraid.KraidLimbEntity", "(occupant)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_2 = new("SuperMetroid.Core.Bosses.Kraid.KraidLimbEntity", "(place)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_3 = new("SuperMetroid.Core.Bosses.Kraid.KraidLimbEntity", "(common)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidLimbEntity_4 = new("SuperMetroid.Core.Bosses.Kraid.KraidLimbEntity", "(encounter)");
}
