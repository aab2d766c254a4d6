/*
 * Holds a tempo together with the sample position it applies at, and lets the state graph save and
 * restore it. Writing emits the two positional arguments first and then the same two values again
 * as properties. Each save therefore holds four scalar fields, matching the descriptor string
 * given at registration.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio;

public readonly partial record struct TempoChange(long Sample, int Tempo) : IStateGraphNode
{
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_TempoChange(IStateGraphWriter __writer)
    {
        // The argument block uses the "(Sample)" and "(Tempo)" keys; the Own method then writes a
        // second two-field block under the plain property keys.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_TempoChange_0);
        __writer.WriteScalar(Sample);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_TempoChange_1);
        __writer.WriteScalar(Tempo);
        __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_TempoChange(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_TempoChange(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_TempoChange_0);
        __writer.WriteScalar(Sample);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_TempoChange_1);
        __writer.WriteScalar(Tempo);
    }
    /// <summary>
    /// Empty because both members are scalars, so there are no child nodes to visit.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_TempoChange(IStateGraphVisitor __visitor)
    {
    }
    private void __StateVisit_SuperMetroid_AssetExtraction_Audio_TempoChange(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_TempoChange(__visitor);
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false, the type is not registered again. Otherwise the node gets its
        // name, writer, reader, visitor and a descriptor listing all four written fields with
        // their types.
        if (!__registry.Begin(typeof(TempoChange))) return;
        __registry.Node<TempoChange>(
            new("SuperMetroid.AssetExtraction.Audio.TempoChange"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_TempoChange(__writer),
            __reader => new TempoChange(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Audio_TempoChange(__visitor),
            "SuperMetroid.AssetExtraction.Audio.TempoChange{(Sample):long;(Tempo):int;Sample:long;Tempo:int;}");
    }
    /// <summary>
    /// Property field keys, written by the Own method after the argument block.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_TempoChange_0 = new("SuperMetroid.AssetExtraction.Audio.TempoChange", "Sample");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_TempoChange_1 = new("SuperMetroid.AssetExtraction.Audio.TempoChange", "Tempo");
    /// <summary>
    /// Argument field keys, written first; the parentheses keep them distinct from the property
    /// keys of the same names.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_TempoChange_0 = new("SuperMetroid.AssetExtraction.Audio.TempoChange", "(Sample)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_TempoChange_1 = new("SuperMetroid.AssetExtraction.Audio.TempoChange", "(Tempo)");
}
