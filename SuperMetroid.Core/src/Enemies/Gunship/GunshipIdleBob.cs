/*
 * A cursor into the GunshipMotionDefinitions.IdleBobs table that stores only an index and reads
 * Timer and YDelta from the current entry. Next wraps to the first entry after the last, so the
 * bob cycles with no end. Start from First and advance with Next. Only the index is saved by the
 * state graph, so a restored value rereads the table.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Gunship;

public readonly partial record struct GunshipIdleBob : IStateGraphNode
{
    /// <summary>
    /// Index into IdleBobs; the private constructor means First, Next and restore are the only ways
    /// to create a value.
    /// </summary>
    private readonly int place;

    private GunshipIdleBob(int place)
    {
        this.place = place;
    }

    public static GunshipIdleBob First => new(0);

    private int Place => place;

    /// <summary>
    /// Looked up on every access, so the values always come from the table and are never copies; an
    /// out-of-range index throws.
    /// </summary>
    private GunshipIdleBobDefinition Step => GunshipMotionDefinitions.IdleBobs[Place];

    public int Timer => Step.Timer;

    public int YDelta => Step.YDelta;

    /// <summary>
    /// With a four-entry table, place 3 gives (3 + 1) % 4 = 0 and the cycle starts again.
    /// </summary>
    public GunshipIdleBob Next => new((Place + 1) % GunshipMotionDefinitions.IdleBobs.Length);

    /// <summary>
    /// Replaces the record's generated printing, so ToString shows the looked-up Timer and YDelta
    /// instead of the private index.
    /// </summary>
    private bool PrintMembers(System.Text.StringBuilder builder)
    {
        builder.Append("Timer = ");
        builder.Append(Timer);
        builder.Append(", YDelta = ");
        builder.Append(YDelta);
        return true;
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBob(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBob(__writer);
    }
    
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBob(IStateGraphWriter __writer)
    {
        // One field is written, and the restore constructor reads the same count and field in the
        // same order.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBob_0);
        __writer.WriteScalar(this.Place);
    }
    
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBob(IStateGraphVisitor __visitor)
    {
    }
    
    private void __StateVisit_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBob(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBob(__visitor);
    }
    
    [SetsRequiredMembers]
    private GunshipIdleBob(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBob_0);
        this.place = __reader.ReadScalar<int>();
    }
    
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBob_0 = new StateGraphField("SuperMetroid.Core.Enemies.Gunship.GunshipIdleBob", "Place");
    
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Gunship.GunshipIdleBob))) return;
        var __name = new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipIdleBob");
        // The shape string lists only Place, which matches the one field that is written.
        __registry.Node<global::SuperMetroid.Core.Enemies.Gunship.GunshipIdleBob>(
            __name,
            (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBob(__writer);
            },
            __reader => new global::SuperMetroid.Core.Enemies.Gunship.GunshipIdleBob(__reader, default),
            (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBob(__visitor);
            },
            "SuperMetroid.Core.Enemies.Gunship.GunshipIdleBob{Place:int;}");
    }
}
