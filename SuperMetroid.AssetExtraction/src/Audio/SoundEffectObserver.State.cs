/*
 * Describes SoundEffectObserver to a state graph so that an observer can be written out, walked
 * and rebuilt. Each member gets a static field descriptor. The restore-order writer first emits
 * the three constructor arguments and then the object's own ten members. The visitor reports the
 * members that hold objects. Registration ties the writer, a reader-based constructor and the
 * visitor to the type's name, and then registers the list, dictionary, array and enum shapes that
 * those members use.
 */
#pragma warning disable

namespace SuperMetroid.AssetExtraction.Audio
{
    partial class SoundEffectObserver : global::SuperMetroid.Core.IStateGraphNode
    {
        /// <summary>
        /// Descriptors with plain names label the observer's own members, including the two
        /// properties StartSample, Ended and AllChannelLoopsFound; the name "renderer" here labels
        /// the soundEffectRenderer field when it is visited.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "state");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "channelStates");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "channelLoops");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "tickSample");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "polled");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_5 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "requested");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_6 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "processed");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_7 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "StartSample");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_8 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "Ended");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_9 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "AllChannelLoopsFound");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_10 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "renderer");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_11 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "soundLibrary");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_12 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "command");
        /// <summary>
        /// Parenthesised names label constructor arguments, which keeps them apart from members of
        /// the same name such as soundLibrary and command.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "(renderer)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "(soundLibrary)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver", "(command)");
        
        /// <summary>
        /// Writes the argument block before the member block, so a reader meets renderer, library
        /// and command before any recorded state. Each Fields count equals the number of
        /// Field/write pairs after it: 3 here and 10 in the member block.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(3);
            __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_0);
            // The renderer field is written under the "(renderer)" argument name because the
            // constructor parameter it came from is called renderer.
            __writer.Write((object)this.soundEffectRenderer);
            __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_1);
            // The library is written as an enum value, which relies on the Enum registration of
            // SoundEffectLibrary at the end of __StateRegister.
            __writer.WriteEnum<global::SuperMetroid.Core.Audio.SoundEffectLibrary>(this.soundLibrary);
            __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_2);
            __writer.WriteScalar<int>(this.command);
            // The member block follows immediately, so restore order is arguments first, then
            // recorded state.
            this.__StateWriteOwn_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver(__writer);
        }
        
        private void __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            // Adding a member to the observer means raising this count and adding both a
            // descriptor and a write pair, in the same order as the count covers.
            __writer.Fields(10);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_0);
            // The scratch byte list is written too, even though RecordChannelStates clears it
            // before each use.
            __writer.Write((object)this.state);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_1);
            __writer.Write((object)this.channelStates);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_2);
            __writer.Write((object)this.channelLoops);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_3);
            // Value-typed members go through WriteScalar; the bools polled, requested and
            // processed keep the flags set by the latest tick.
            __writer.WriteScalar<long>(this.tickSample);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_4);
            __writer.WriteScalar<bool>(this.polled);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_5);
            __writer.WriteScalar<bool>(this.requested);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_6);
            __writer.WriteScalar<bool>(this.processed);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_7);
            // StartSample is a long?, so boxing it gives null before the command has started and a
            // boxed long after.
            __writer.Write((object)this.StartSample);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_8);
            // Ended stays null until the library's current sound drops to zero, so null is an
            // ordinary written value here.
            __writer.Write((object)this.Ended);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_9);
            __writer.WriteScalar<bool>(this.AllChannelLoopsFound);
        }
        
        /// <summary>
        /// Only members that can hold objects are visited: the scratch list, the per-channel
        /// dictionaries, the loop array, Ended and the renderer. Scalars, the enum, the flags and
        /// StartSample are not.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_0, (object)this.state);
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_1, (object)this.channelStates);
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_2, (object)this.channelLoops);
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_8, (object)this.Ended);
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver_10, (object)this.soundEffectRenderer);
        }

        /// <summary>
        /// The full visit currently consists only of the type's own children.
        /// </summary>
        private void __StateVisit_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            this.__StateVisitOwn_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver(__visitor);
        }

        /// <summary>
        /// The instance entry point forwards to the static registration, so either path registers
        /// the same things.
        /// </summary>
        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            // When Begin returns false the method stops, so registering a second time adds nothing
            // more.
            if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Audio.SoundEffectObserver)))
            {
                return;
            }
            // The node binds the type's name to three callbacks: the restore-order writer, a
            // reader-based constructor, and the visitor.
            __registry.Node<global::SuperMetroid.AssetExtraction.Audio.SoundEffectObserver>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Audio.SoundEffectObserver"), (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver(__writer);
            }, __reader =>
            {
                return new global::SuperMetroid.AssetExtraction.Audio.SoundEffectObserver(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
            }, static (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_AssetExtraction_Audio_SoundEffectObserver(__visitor);
            });
            // These are the container shapes the members use: List<byte> for the scratch state,
            // Dictionary<string, long> and an array of it for channelStates, and an array of
            // ChannelLoop? for channelLoops.
            __registry.List<byte>();
            __registry.Dictionary<string, long>();
            __registry.Array<global::System.Collections.Generic.Dictionary<string, long>>();
            __registry.Array<global::SuperMetroid.AssetExtraction.Audio.ChannelLoop?>();
            // The enum is registered under its full name, matching the WriteEnum call in the
            // argument block.
            __registry.Enum<global::SuperMetroid.Core.Audio.SoundEffectLibrary>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Audio.SoundEffectLibrary"));
        }
    }
}
