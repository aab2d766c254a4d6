using System;


namespace SuperMetroid.Core.Compatibility
{
#nullable enable
    /// <summary>
    /// The planet-surface descent and the audio queues a frame of a pause runs.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StateGraphGenerator", "1.0.0")]public readonly partial record struct MessageBoxFrameAudio(bool AdvancesLiquidWaveAndStatueDescent, int MusicQueuePasses, int SoundQueuePasses)
        : global::SuperMetroid.Core.IStateGraphNode
        {
            public bool AdvancesLiquidWaveAndStatueDescent { get; init; } = AdvancesLiquidWaveAndStatueDescent;
            public int MusicQueuePasses { get; init; } = MusicQueuePasses;
            public int SoundQueuePasses { get; init; } = SoundQueuePasses;
            private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio(global::SuperMetroid.Core.IStateGraphWriter __writer)
            {
                __writer.Fields(3);
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio_0);
                __writer.WriteScalar<bool>(this.AdvancesLiquidWaveAndStatueDescent);
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio_1);
                __writer.WriteScalar<int>(this.MusicQueuePasses);
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio_2);
                __writer.WriteScalar<int>(this.SoundQueuePasses);
                __StateWriteOwn_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio(__writer);
            }

            private void __StateWriteOwn_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio(global::SuperMetroid.Core.IStateGraphWriter __writer)
            {
                __writer.Fields(3);
                __writer.Field(__StateField_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio_0);
                __writer.WriteScalar<bool>(this.AdvancesLiquidWaveAndStatueDescent);
                __writer.Field(__StateField_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio_1);
                __writer.WriteScalar<int>(this.MusicQueuePasses);
                __writer.Field(__StateField_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio_2);
                __writer.WriteScalar<int>(this.SoundQueuePasses);
            }
            private void __StateVisitOwn_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
            {
            }
            private void __StateVisit_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
            {
                __StateVisitOwn_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio(__visitor);
            }

    
            void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

            internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(MessageBoxFrameAudio)))
                {
                    return;
                }
                __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.MessageBoxFrameAudio", Array.Empty<Type>()), ( global::SuperMetroid.Core.IStateGraphWriter __writer, MessageBoxFrameAudio __value ) => 
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio(__writer);
                }
                , ( global::SuperMetroid.Core.IStateGraphReader __reader ) => 
                {
                    return new MessageBoxFrameAudio(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
                }
                , ( MessageBoxFrameAudio __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor ) => 
                {
                    __value.__StateVisit_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio(__visitor);
                }
                , "SuperMetroid.Core.Compatibility.MessageBoxFrameAudio{(AdvancesLiquidWaveAndStatueDescent):bool;(MusicQueuePasses):int;(SoundQueuePasses):int;AdvancesLiquidWaveAndStatueDescent:bool;MusicQueuePasses:int;SoundQueuePasses:int;}");
            }
            /// <summary>The frame that runs one pass of the music queue and one of the sound queues.</summary>
            public static MessageBoxFrameAudio MusicAndSounds { get; } = new MessageBoxFrameAudio(
                AdvancesLiquidWaveAndStatueDescent: false, MusicQueuePasses: 1, SoundQueuePasses: 1);

            private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.MessageBoxFrameAudio", "AdvancesLiquidWaveAndStatueDescent");
            private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.MessageBoxFrameAudio", "MusicQueuePasses");
            private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.MessageBoxFrameAudio", "SoundQueuePasses");
            private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.MessageBoxFrameAudio", "(AdvancesLiquidWaveAndStatueDescent)");
            private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.MessageBoxFrameAudio", "(MusicQueuePasses)");
            private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Compatibility_MessageBoxFrameAudio_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.MessageBoxFrameAudio", "(SoundQueuePasses)");
        }
}
