using System;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Compatibility
{

#nullable enable
    /// <summary>
    /// The frames a message-box transition plays out, beginning before the first unit is added and ending
    /// on the last frame of the closing.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StateGraphGenerator", "1.0.0")]public sealed partial class MessageBoxPauses : global::SuperMetroid.Core.IStateGraphNode
        {
            /// <summary>
            /// The update that begins waiting for the mouth's end before saving, and its saving handler,
            /// before the two frames of DE89 that query its value.
            /// </summary>
            public const int UpdatesBeforeGunshipSavingWait = 1;

            static readonly ImmutableArray<MessageBoxFrameAudio> BeforeOpening = ImmutableArray.Create(
                default(MessageBoxFrameAudio),
                MessageBoxFrameAudio.MusicAndSounds,
                MessageBoxFrameAudio.MusicAndSounds,
                MessageBoxFrameAudio.MusicAndSounds,
                MessageBoxFrameAudio.MusicAndSounds,
                MessageBoxFrameAudio.MusicAndSounds,
                MessageBoxFrameAudio.MusicAndSounds);

            static readonly ImmutableArray<MessageBoxFrameAudio> BeforeCompletionNotice = ImmutableArray.Create(
                MessageBoxFrameAudio.MusicAndSounds,
                MessageBoxFrameAudio.MusicAndSounds,
                MessageBoxFrameAudio.MusicAndSounds,
                MessageBoxFrameAudio.MusicAndSounds,
                MessageBoxFrameAudio.MusicAndSounds);

            /// <remarks>
            /// The last frame also runs the two frames DE93 waits out of the state the closing set this
            /// handler to before it hands the state to E83F: the six-frame countdown and the one more
            /// character's worth of silence.
            /// </remarks>

            static readonly ImmutableArray<MessageBoxFrameAudio> AfterClosing = ImmutableArray.Create(
                MessageBoxFrameAudio.MusicAndSounds,
                MessageBoxFrameAudio.MusicAndSounds,
                default(MessageBoxFrameAudio),
                MessageBoxFrameAudio.MusicAndSounds with
                {
                    AdvancesLiquidWaveAndStatueDescent = true
                },
                MessageBoxFrameAudio.MusicAndSounds,
                MessageBoxFrameAudio.MusicAndSounds with
                {
                    SoundQueuePasses = 2
                });

            ImmutableArray<MessageBoxFrameAudio> _pause = ImmutableArray<MessageBoxFrameAudio>.Empty;
            UpdateCountdown _pauseRun = UpdateCountdown.Ended();
            public bool IsOver => _pauseRun.IsOver;
        
            public void BeginBeforeOpening() => Begin(BeforeOpening);
            public void BeginBeforeCompletionNotice() => Begin(BeforeCompletionNotice);
            public void BeginAfterClosing() => Begin(AfterClosing);

            /// <remarks>
            /// Each frame draws the pause handler's current state and then transitions.
            /// </remarks>
            public MessageBoxFrameAudio Advance()
            {
                if (IsOver)
                {
                    throw new InvalidOperationException("The message box's pause has already ended.");
                }

                var frame = _pause[_pauseRun.Age];
                _pauseRun.Count();
                return frame;
            }
        private void Begin(ImmutableArray<MessageBoxFrameAudio> pause)
            {
                _pause = pause;
                _pauseRun = UpdateCountdown.For(pause.Length);
            }
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_MessageBoxPauses(global::SuperMetroid.Core.IStateGraphWriter __writer)
            {
                __StateWriteOwn_SuperMetroid_Core_Compatibility_MessageBoxPauses(__writer);
            }

            private void __StateWriteOwn_SuperMetroid_Core_Compatibility_MessageBoxPauses(global::SuperMetroid.Core.IStateGraphWriter __writer)
            {
                __writer.Fields(2);
                __writer.Field(__StateField_SuperMetroid_Core_Compatibility_MessageBoxPauses_0);
                __writer.WriteValue<ImmutableArray<MessageBoxFrameAudio>>(this._pause);
                __writer.Field(__StateField_SuperMetroid_Core_Compatibility_MessageBoxPauses_1);
                __writer.Write(this._pauseRun);
            }
            private void __StateVisitOwn_SuperMetroid_Core_Compatibility_MessageBoxPauses(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
            {
                __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_MessageBoxPauses_0, this._pause);
                __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_MessageBoxPauses_1, this._pauseRun);
            }
            private void __StateVisit_SuperMetroid_Core_Compatibility_MessageBoxPauses(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
            {
                __StateVisitOwn_SuperMetroid_Core_Compatibility_MessageBoxPauses(__visitor);
            }
            [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public MessageBoxPauses()
            {
                
            }
            [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            private MessageBoxPauses(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
            {
                __reader.Created(this);
                __reader.Fields(2);
                __reader.Field(__StateField_SuperMetroid_Core_Compatibility_MessageBoxPauses_0);
                this._pause = __reader.Read<ImmutableArray<MessageBoxFrameAudio>>();
                __reader.Field(__StateField_SuperMetroid_Core_Compatibility_MessageBoxPauses_1);
                this._pauseRun = __reader.Read<UpdateCountdown>();
            }
    
            void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

            internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(MessageBoxPauses)))
                {
                    return;
                }
                __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.MessageBoxPauses", Array.Empty<Type>()), ( global::SuperMetroid.Core.IStateGraphWriter __writer, MessageBoxPauses __value ) => 
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_MessageBoxPauses(__writer);
                }
                , ( global::SuperMetroid.Core.IStateGraphReader __reader ) => 
                {
                    return new MessageBoxPauses(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
                }
                , ( MessageBoxPauses __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor ) => 
                {
                    __value.__StateVisit_SuperMetroid_Core_Compatibility_MessageBoxPauses(__visitor);
                }
                );
                __registry.ImmutableArray<MessageBoxFrameAudio>();
                __registry.ImmutableArray<MessageBoxFrameAudio>();
            }

            private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_MessageBoxPauses_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.MessageBoxPauses", "_pause");
            private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_MessageBoxPauses_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.MessageBoxPauses", "_pauseRun");
        }
}
