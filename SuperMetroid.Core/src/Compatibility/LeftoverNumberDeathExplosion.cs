/*
 * Maps a leftover number to one of five explosions held in a fixed order, and picks the fight's
 * death explosion from it. Named indexes the array directly and falls back to the first entry, and
 * LeftByLatestSpawn doubles a spawn number before passing it to Named. The array is written and
 * restored through the state graph as a child node.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The death explosion Kraid's fight ends on, chosen by the leftover number.
/// </summary>
public sealed partial class LeftoverNumberDeathExplosion<TExplosion> : IStateGraphNode
{
    // One explosion per leftover number; no number, or one past the end, falls back to the first.
    private readonly TExplosion[] _numbered;

    public LeftoverNumberDeathExplosion(
        TExplosion small, TExplosion samusContact, TExplosion normal,
        TExplosion fakeKraid, TExplosion big)
    {
        // The order fixes the numbers: 0 is small, 1 samusContact, 2 normal, 3 fakeKraid and 4
        // big.
        _numbered = [small, samusContact, normal, fakeKraid, big];
    }

    /// <summary>
    /// The explosion for <paramref name="leftoverNumber"/>, or the first one when there is no such number.
    /// </summary>
    public TExplosion Named(int? leftoverNumber)
    {
        // A negative number is handed to Ensure.AtLeastZero before the length test, and 5 or more
        // falls to the first entry. For example, 3 gives fakeKraid and 7 gives small.
        return leftoverNumber is { } number && Ensure.AtLeastZero(number, nameof(number)) < _numbered.Length
            ? _numbered[number]
            : _numbered[0];
    }

    /// <summary>
    /// The explosion for twice the latest spawn's number.
    /// </summary>
    public TExplosion LeftByLatestSpawn(EnemyProjectilePlaces places)
    {
        // Doubling reaches only the even entries in range. A latest spawn of 0 gives small, 1
        // gives normal and 2 gives big, while 3 gives 6, which is past the end, so small again.
        return Named(Ensure.NotNull(places, nameof(places)).LatestSpawn * 2);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_LeftoverNumberDeathExplosion_1(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Compatibility_LeftoverNumberDeathExplosion_1(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_LeftoverNumberDeathExplosion_1(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_LeftoverNumberDeathExplosion_1_0);
        __writer.Write(_numbered);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_LeftoverNumberDeathExplosion_1(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_LeftoverNumberDeathExplosion_1_0, _numbered);
    }

    private void __StateVisit_SuperMetroid_Core_Compatibility_LeftoverNumberDeathExplosion_1(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_LeftoverNumberDeathExplosion_1(__visitor);
    }

    #pragma warning disable CS8618, CS9264
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private LeftoverNumberDeathExplosion(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_LeftoverNumberDeathExplosion_1_0);
        // The restored array's length comes from the stored data, so Named's length test follows
        // whatever was saved rather than the five entries the public constructor builds.
        _numbered = __reader.Read<TExplosion[]>();
    }
    #pragma warning restore CS8618, CS9264

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Compatibility.LeftoverNumberDeathExplosion<TExplosion>))) return;
        __registry.Node<global::SuperMetroid.Core.Compatibility.LeftoverNumberDeathExplosion<TExplosion>>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.LeftoverNumberDeathExplosion`1", new global::System.Type[] { typeof(TExplosion) }), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_LeftoverNumberDeathExplosion_1(__writer), static (__reader) => new global::SuperMetroid.Core.Compatibility.LeftoverNumberDeathExplosion<TExplosion>(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_LeftoverNumberDeathExplosion_1(__visitor));
        // Registers the explosion array type alongside the node, matching the array written and
        // visited as its field.
        __registry.Array<TExplosion>();
    }

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_LeftoverNumberDeathExplosion_1_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.LeftoverNumberDeathExplosion`1", "_numbered");
}
