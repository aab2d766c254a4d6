/*
 * Counts down a tick total that Restart sets and CountOff lowers, and CountOff reports once the
 * total has gone below zero. Left is the only state: the write path emits it as one scalar field,
 * the private reading constructor reads it back in the same order, and __StateRegister ties both
 * paths to the node name.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core;

/// <summary>
/// A countdown written in ticks. Core has no notion of game frames, so the same ticker can count at any pace.
/// </summary>
public sealed partial class PacedCountdown : IStateGraphNode
{
    internal int Left { get; set; }

    internal void Restart(int count)
    {
        Left = Ensure.AtLeastZero(count, nameof(count));
    }

    internal bool CountOff(int pace)
    {
        Left -= Ensure.AtLeastZero(pace, nameof(pace));
        // With Restart(2) and pace 1, the calls return false, false, then true, because 0 is not
        // below zero; Left keeps falling after that, so later calls stay true until the next
        // Restart.
        return Left < 0;
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_PacedCountdown(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_PacedCountdown(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_PacedCountdown(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_PacedCountdown_0);
        __writer.WriteScalar<int>(Left);
    }

    private void __StateVisitOwn_SuperMetroid_Core_PacedCountdown(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_PacedCountdown(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_PacedCountdown(__visitor);
    }

    public PacedCountdown()
    {
    }

    [SetsRequiredMembers]
    private PacedCountdown(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is handed to the reader before its field is read, and the Fields, Field and
        // ReadScalar calls must stay in step with the writer's order.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_PacedCountdown_0);
        Left = __reader.ReadScalar<int>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PacedCountdown))) { return; }

        __registry.Node<PacedCountdown>(new StateGraphName("SuperMetroid.Core.PacedCountdown"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_PacedCountdown(__writer), __reader => new PacedCountdown(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_PacedCountdown(__visitor), null);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_PacedCountdown_0 = new StateGraphField("SuperMetroid.Core.PacedCountdown", "Left");
}
