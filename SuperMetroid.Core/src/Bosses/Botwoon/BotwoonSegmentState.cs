/*
 * Holds the state of one segment of Botwoon's body, an enemy projectile linked back to the head's
 * room place and to the shared Botwoon enemy state. A segment starts inside its hole, with its
 * pose taken from its animation and a fresh fall countdown. Outside code then changes the phase,
 * hole flag, pose and fall position through the setters. For the state graph, saving writes the
 * five constructor arguments, then the ten own properties, then the base projectile state's
 * fields; visiting walks the base first and then the five reference members.
 */
using System;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Botwoon;

internal sealed partial class BotwoonSegmentState : EnemyProjectileState, IStateGraphNode
{
    /// <summary>
    /// Head, botwoon, projectile and animation are checked for null, and index must lie in 0..12
    /// inclusive, giving at most thirteen distinct positions with index 0 as the tail. Pose is set
    /// to the segment the animation is playing at construction, so a new segment's pose and
    /// animation agree from the start.
    /// </summary>
    public BotwoonSegmentState(
        RoomEnemyPlace head,
        BotwoonEnemyState botwoon,
        int index,
        EnemyProjectile projectile,
        BotwoonSegmentAnimation animation)
    {
        Head = Ensure.NotNull(head, nameof(head));
        Botwoon = Ensure.NotNull(botwoon, nameof(botwoon));
        Index = Ensure.BetweenInclusive(0, 12, index, nameof(index));
        Projectile = Ensure.NotNull(projectile, nameof(projectile));
        InsideHole = true;
        Pose = animation.PlayingSegment;
        Animation = Ensure.NotNull(animation, nameof(animation));
        // Each segment gets its own new countdown, so no two segments share one.
        FallWait = new BossCountdown();
    }

    internal RoomEnemyPlace Head { get; }

    internal BotwoonEnemyState Botwoon { get; }

    internal int Index { get; }

    /// <summary>
    /// Only the segment with index 0 counts as the tail.
    /// </summary>
    internal bool IsTail => Index == 0;

    internal EnemyProjectile Projectile { get; }

    /// <summary>
    /// Not set by the constructor, so it holds the enum's default value until outside code assigns
    /// it.
    /// </summary>
    internal BotwoonBodyPhase Phase { get; set; }

    internal bool InsideHole { get; set; }

    /// <summary>
    /// Kept apart from Animation.PlayingSegment. It equals that value at construction but is saved
    /// as its own value afterwards.
    /// </summary>
    internal BotwoonBodyAnimationSegment Pose { get; set; }
    internal BotwoonSegmentAnimation Animation { get; }

    internal BossCountdown FallWait { get; }

    /// <summary>
    /// Also left at its default until assigned, and saved by value rather than as a child node.
    /// </summary>
    internal QuadraticSpeedCurvePlace FallPlace { get; set; }

    /// <summary>
    /// Constructor arguments are written first under parenthesized lower-case names such as
    /// "(head)", so a restore can supply them before the property entries. The base class's own
    /// fields come last.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState(IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_0);
        __writer.Write(Head);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_1);
        __writer.Write(Botwoon);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_2);
        __writer.WriteScalar<int>(Index);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_3);
        __writer.Write(Projectile);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_4);
        __writer.Write(Animation);
        __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState(IStateGraphWriter __writer)
    {
        // Ten entries, one per property, including those already written as arguments; the count
        // must track the pairs below.
        __writer.Fields(10);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_0);
        __writer.Write(Head);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_1);
        __writer.Write(Botwoon);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_2);
        __writer.WriteScalar<int>(Index);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_3);
        __writer.Write(Projectile);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_4);
        __writer.WriteEnum<BotwoonBodyPhase>(Phase);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_5);
        __writer.WriteScalar<bool>(InsideHole);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_6);
        __writer.WriteValue<BotwoonBodyAnimationSegment>(Pose);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_7);
        __writer.Write(Animation);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_8);
        __writer.Write(FallWait);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_9);
        __writer.WriteValue<QuadraticSpeedCurvePlace>(FallPlace);
    }

    /// <summary>
    /// Only members written with Write are visited. Index, Phase, InsideHole, Pose and FallPlace
    /// are scalar, enum or value entries and have no child nodes.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_0, Head);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_1, Botwoon);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_3, Projectile);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_7, Animation);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_8, FallWait);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState(IStateGraphVisitor __visitor)
    {
        // Base class children come before this class's, the reverse of the writing order, where
        // base fields come last.
        __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState(__visitor);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Returns early without registering when Begin returns false. Otherwise it registers the node
    /// with no layout string, along with the BotwoonBodyPhase enum it writes.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState)))
        {
            return;
        }
        __registry.Node<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState>(
            new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", global::System.Array.Empty<global::System.Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState(__writer),
            __reader => new BotwoonSegmentState(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState(__visitor),
            null);
        __registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyPhase>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyPhase", global::System.Array.Empty<global::System.Type>()), false);
    }

    /// <summary>
    /// Property labels; the argument labels below use the constructor parameter names in
    /// parentheses.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_0 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "Head");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_1 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "Botwoon");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_2 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "Index");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_3 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "Projectile");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_4 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "Phase");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_5 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "InsideHole");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_6 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "Pose");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_7 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "Animation");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_8 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "FallWait");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_9 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "FallPlace");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_0 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "(head)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_1 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "(botwoon)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_2 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "(index)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_3 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "(projectile)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentState_4 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState", "(animation)");
}
