/*
 * Registers BotwoonBodyAnimationSegment as a state-graph node, writing and reading its two values:
 * Kind and the nullable Facing. Registration also declares both enum types it stores and passes a
 * shape string that names each field and its type. The visitor has no children to report, because
 * neither field is a node reference. Unlike the dependencies record, the reading constructor does
 * not call Created.
 */
namespace SuperMetroid.Core.Bosses.Botwoon;

using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

internal readonly partial record struct BotwoonBodyAnimationSegment : IStateGraphNode
{
    /// <summary>
    /// These two keys tag Kind and Facing in both the writer and the reader.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBodyAnimationSegment_0 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyAnimationSegment", "Kind");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBodyAnimationSegment_1 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyAnimationSegment", "Facing");
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(BotwoonBodyAnimationSegment))) return;
        // The trailing shape string lists Kind and then Facing with their types. That is the same
        // order the writer and reader use, so all three must change together.
        __registry.Node<BotwoonBodyAnimationSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyAnimationSegment"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonBodyAnimationSegment(__writer), static __reader => new BotwoonBodyAnimationSegment(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonBodyAnimationSegment(__visitor), "SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyAnimationSegment{Kind:SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyAnimationSegmentKind;Facing:SuperMetroid.Core.Spatial.CompassDirection?;}");
        // CompassDirection is registered as well because Facing stores a CompassDirection?, even
        // though that field is nullable.
        __registry.Enum<BotwoonBodyAnimationSegmentKind>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyAnimationSegmentKind"));
        __registry.Enum<CompassDirection>(new StateGraphName("SuperMetroid.Core.Spatial.CompassDirection"));
    }
    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonBodyAnimationSegment(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonBodyAnimationSegment(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonBodyAnimationSegment(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        // Kind goes through WriteEnum. Facing goes through the generic Write, since it can be
        // null: it is null for the Hidden value.
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBodyAnimationSegment_0); __writer.WriteEnum<BotwoonBodyAnimationSegmentKind>(this.Kind);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBodyAnimationSegment_1); __writer.Write(this.Facing);
    }
    /// <summary>
    /// Left empty because Kind and Facing are plain values, not child nodes.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonBodyAnimationSegment(IStateGraphVisitor __visitor)
    {
    }
    private void __StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonBodyAnimationSegment(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonBodyAnimationSegment(__visitor);
    }
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private BotwoonBodyAnimationSegment(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The field count and order must match the writer's: Kind first, then Facing.
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBodyAnimationSegment_0); this.Kind = __reader.ReadEnum<BotwoonBodyAnimationSegmentKind>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBodyAnimationSegment_1); this.Facing = __reader.Read<global::SuperMetroid.Core.Spatial.CompassDirection?>();
    }
}
