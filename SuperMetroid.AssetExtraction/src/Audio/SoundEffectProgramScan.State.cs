/*
 * Describes SoundEffectProgramScan to the state graph. Its two positional members are written
 * twice, first as constructor arguments and then as own members. The visitor reports Instruments,
 * the only member that holds an object. Registration adds the byte sequence shape and exposes the
 * static Scan method by its signature.
 */
#pragma warning disable

namespace SuperMetroid.AssetExtraction.Audio
{
    partial record SoundEffectProgramScan : global::SuperMetroid.Core.IStateGraphNode
    {
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan", "RepeatsForever");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan", "Instruments");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan", "(RepeatsForever)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan", "(Instruments)");
        
        /// <summary>
        /// RepeatsForever and Instruments appear under both argument names and member names, so
        /// each instance carries its data twice in the written form. The argument block comes first
        /// so a reader can rebuild the record from it.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan_0);
            __writer.WriteScalar<bool>(this.RepeatsForever);
            __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan_1);
            // Instruments is written as an object; it is an IReadOnlyList<byte>, and its shape is
            // registered as Sequence<byte> below.
            __writer.Write((object)this.Instruments);
            this.__StateWriteOwn_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan(__writer);
        }
        
        private void __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan_0);
            __writer.WriteScalar<bool>(this.RepeatsForever);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan_1);
            __writer.Write((object)this.Instruments);
        }
        
        private void __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            // RepeatsForever is a bool, so Instruments is the only child reported.
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan_1, (object)this.Instruments);
        }

        private void __StateVisit_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            this.__StateVisitOwn_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            // If Begin returns false, registration stops here, and neither the node nor the method
            // is registered again.
            if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan)))
            {
                return;
            }
            __registry.Node<global::SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan"), (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan(__writer);
            }, __reader =>
            {
                return new global::SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
            }, static (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_AssetExtraction_Audio_SoundEffectProgramScan(__visitor);
            });
            // Sequence<byte> covers Instruments, which is typed as IReadOnlyList<byte> rather than
            // as a concrete list.
            __registry.Sequence<byte>();
            // Registers Scan under its full signature text as a Func from program metadata to a
            // scan. Scan is static, so the factory builds a delegate only when given no target,
            // and it returns null for any non-null target.
            __registry.Method<global::System.Func<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundProgramMetadata, global::SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan>>("SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan::Scan(SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundProgramMetadata)", (__target) =>
            {
                if (__target is not null)
                {
                    return null;
                }

                return new global::System.Func<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundProgramMetadata, global::SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan>(SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan.Scan);
            });
        }
    }
}
