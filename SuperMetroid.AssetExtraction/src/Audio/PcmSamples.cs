#nullable enable

using System;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio;

public readonly partial record struct PcmSamples(int SampleRate, short[] Samples) : IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_PcmSamples_0 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.PcmSamples", "SampleRate");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_PcmSamples_1 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.PcmSamples", "Samples");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_PcmSamples_0 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.PcmSamples", "(SampleRate)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_PcmSamples_1 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.PcmSamples", "(Samples)");
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_PcmSamples(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_PcmSamples_0);
        __writer.WriteScalar(SampleRate);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_PcmSamples_1);
        __writer.Write(Samples);
        __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_PcmSamples(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_PcmSamples(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_PcmSamples_0);
        __writer.WriteScalar(SampleRate);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_PcmSamples_1);
        __writer.Write(Samples);
    }
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_PcmSamples(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_PcmSamples_1, Samples);
    }
    private void __StateVisit_SuperMetroid_AssetExtraction_Audio_PcmSamples(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_PcmSamples(__visitor);
    }
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PcmSamples)))
        {
            return;
        }
        __registry.Node(new StateGraphName("SuperMetroid.AssetExtraction.Audio.PcmSamples"), static (global::SuperMetroid.Core.IStateGraphWriter __writer, PcmSamples __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_PcmSamples(__writer);
            }
            , static (global::SuperMetroid.Core.IStateGraphReader __reader) => new PcmSamples(__reader, default(global::SuperMetroid.Core.StateGraphRestore))
            , static (PcmSamples __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_AssetExtraction_Audio_PcmSamples(__visitor);
            }
            , "SuperMetroid.AssetExtraction.Audio.PcmSamples{(SampleRate):int;(Samples):&short[];SampleRate:int;Samples:&short[];}");
        __registry.Array<short>();
    }
}
