/*
 * Paces debris drops with an UpdateCountdown that fires every FallInterval updates. After every
 * step it writes the countdown's remaining time back into a ShaftTurnSetsDebrisWait. The
 * constructor takes the hand-over's FirstDebrisWait as the first delay, so pacing continues a wait
 * that was already running. Step returns true on the update the countdown fires. The remaining
 * members save, visit and restore _handOver and nextFall, always in that order.
 */
#pragma warning disable 105
using System;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
#pragma warning restore 105

namespace SuperMetroid.Core.Areas.Ceres;

public sealed partial class CeresFallingDebrisRoomMainState : IStateGraphNode
{
    /// <summary>
    /// Number of updates between drops after the first one. The first delay comes from the
    /// hand-over instead.
    /// </summary>
    private const int FallInterval = 9;
    private readonly ShaftTurnSetsDebrisWait _handOver;
    private readonly UpdateCountdown nextFall;

    public CeresFallingDebrisRoomMainState(ShaftTurnSetsDebrisWait handOver)
    {
        // Ensure.NotNull rejects a null hand-over, because Step writes to it on every call.
        _handOver = Ensure.NotNull(handOver, nameof(handOver));
        WrappingCountdown remaining = handOver.FirstDebrisWait;
        // Turns the hand-over's remaining frames into an update count by adding one. For example,
        // 5 remaining frames become a countdown lasting 6 updates. When decrementing the wait
        // would go negative, the count is set to 1, so the countdown never starts at zero or
        // below.
        nextFall = UpdateCountdown.Lasting(remaining.Decrement().IsNegative ? 1 : remaining.RemainingFrames + 1);
    }

    internal bool Step()
    {
        // Count advances the countdown by one update. Its result is what Step returns.
        bool first = nextFall.Count();
        if (first)
        {
            // The countdown is restarted only on the update it fires, which keeps later drops
            // FallInterval updates apart.
            nextFall.Restart(FallInterval);
        }
        // Converts back into the hand-over's terms by subtracting one, the inverse of the
        // constructor's plus one. For example, 9 updates left is stored as a wait starting at 8.
        // This runs on every step, fired or not, so the hand-over always holds the current wait.
        _handOver.LeaveDebrisWait(WrappingCountdown.Start(nextFall.UpdatesLeft - 1));
        return first;
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState_0 = new ("SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisRoomMainState", "_handOver");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState_1 = new ("SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisRoomMainState", "nextFall");
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState_0);
        __writer.Write(_handOver);
        __writer.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState_1);
        __writer.Write(nextFall);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState_0, _handOver);
        __visitor.Child(__StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState_1, nextFall);
    }

    private void __StateVisit_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState(__visitor);
    }

    /// <summary>
    /// The restore constructor reads the fields in the same order the writer writes them. It
    /// reports the new instance to the reader before reading either field.
    /// </summary>
    [SetsRequiredMembers]
    private CeresFallingDebrisRoomMainState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState_0);
        _handOver = __reader.Read<ShaftTurnSetsDebrisWait>();
        __reader.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState_1);
        nextFall = __reader.Read<UpdateCountdown>();
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresFallingDebrisRoomMainState)))
        {
            return;
        }
        // Registers the writer, the restore factory (which passes a default StateGraphRestore) and
        // the visitor for this node type.
        __registry.Node<CeresFallingDebrisRoomMainState>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisRoomMainState"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState(__writer), static __reader => new CeresFallingDebrisRoomMainState(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Areas_Ceres_CeresFallingDebrisRoomMainState(__visitor), null);
    }
}
