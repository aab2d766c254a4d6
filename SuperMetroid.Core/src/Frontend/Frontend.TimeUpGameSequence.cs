/*
 * Runs the time-up sequence as a two-stage state machine. Each Step hands the frame's controller
 * input to the current Stage, which calls back into the owning sequence. The white-out stage keeps
 * the main gameplay update running and publishes gameplay frames until its fade reports
 * completion, then swaps Current to the shared fade-to-black singleton. That stage steps the
 * session's screen fade-out each frame; once the fade finishes, it stops the escape timer, marks
 * Ridley as not escaped, cancels sound effects, shows black and hands off to one of two follow-up
 * sequences chosen by a story event. The remaining members let the state-graph machinery register,
 * write and visit this object and its current stage.
 */
using System.Collections.Immutable;
using System.Text.Json;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Runtime;

namespace SuperMetroid.Core.Frontend;

/// <summary>
/// Main-flow state once the escape clock expires.
/// </summary>
internal sealed partial class TimeUpGameSequence : IGameplayPhase, IGamePhase, IStateGraphNode
{
    /// <summary>
    /// Session services used for the screen fade, display publishing, audio and the hand-off to the
    /// next sequence.
    /// </summary>
    private readonly FrontendSession _session;
    /// <summary>
    /// Owner of the main gameplay update, which is called only during the white-out stage.
    /// </summary>
    private readonly GameplayGamePhases _gameplay;

    /// <summary>
    /// Starts at whichever stage the caller passes in. Only the stage goes through Ensure.NotNull;
    /// the session and gameplay references are stored as given.
    /// </summary>
    public TimeUpGameSequence(FrontendSession session, GameplayGamePhases gameplay, Stage stage)
    {
        _session = session;
        _gameplay = gameplay;
        this.Current = Ensure.NotNull(stage, nameof(stage));
    }

    /// <summary>
    /// Within this class, Current is reassigned only in WhiteOut, from WhiteningOut to
    /// FadingToBlack, so the sequence never steps back to white-out.
    /// </summary>
    internal Stage Current { get; private set; }

    public SuperMetroidGameState State => SuperMetroidGameState.TimeUp;

    /// <summary>
    /// Follows the current stage, so it changes from RuntimeOwned to
    /// LiquidWaveAndStatueDescentThenAdvance on the frame the white-out hands off.
    /// </summary>
    public PhaseRandomStep RandomStep => Current.RandomStep;

    public GamePhaseAudio Audio => GamePhaseAudio.Ordinary;

    /// <summary>
    /// Also follows the stage, reading "Time up: white-out" and then "Time up: fade to black".
    /// </summary>
    public string Name => Current.Name;

    public bool IsWaitingOutDisplayFrame => false;

    /// <summary>
    /// Uses double dispatch: the stage picks which private handler runs and passes this sequence
    /// back, so the handler can reach the session, the gameplay phases and Current.
    /// </summary>
    public void Step(ControllerButton controllerInput, LoadedGameplay live)
    {
        Current.Run(this, controllerInput, live);
    }

    /// <summary>
    /// Handles one white-out frame. The gameplay update runs before the fade is stepped, so the
    /// world keeps updating under the fade on every frame, including the frame where the fade
    /// finishes.
    /// </summary>
    private void WhiteOut(
        ControllerButton controllerInput,
        LoadedGameplay live,
        RunningGameplayFade whiteOut)
    {
        _gameplay.RunMainGameplayUpdate(
            controllerInput,
            GameplayUpdateOwner.TimeUpWhiteOut,
            live);
        // When Step returns true, the white-out is over. The stage switches at once, so
        // FadeToBlack first runs on the next Step call, and the session's screen fade is set to
        // advance every frame for it.
        if (whiteOut.Step())
        {
            this.Current = Stage.FadingToBlack.Instance;
            _session.screenFade.StepEvery(1);
        }

        // Published on every white-out frame, including the switching frame, so that frame still
        // shows gameplay.
        _session.display.PublishGameplay(live);
    }

    /// <summary>
    /// Runs no gameplay update; the frame is only opened with the controller input before the
    /// session's fade-out advances.
    /// </summary>
    private void FadeToBlack(ControllerButton controllerInput, LoadedGameplay live)
    {
        // Begins the runtime's accepted frame even though gameplay is frozen, so the frame
        // boundary still receives this frame's input.
        live.Runtime.FrameBoundary.BeginAcceptedFrame(controllerInput);
        // The fade-out reports completion by returning true; until then, nothing else happens on
        // these frames.
        if (_session.StepScreenFadeOut())
        {
            FinishTimeUpBlackOut(live);
        }
    }

    /// <summary>
    /// Called only from FadeToBlack, on the frame the fade-out completes. It resets shared runtime
    /// state before handing control to the next sequence.
    /// </summary>
    private void FinishTimeUpBlackOut(LoadedGameplay live)
    {
        // Sets the screen fade back to stepping every frame before another sequence starts using
        // it.
        _session.screenFade.StepEvery(1);
        live.Runtime.FadeOut.End();
        // Set before the branch below, so both follow-up sequences see Ridley recorded as not
        // escaped.
        live.Runtime.EnemySession.CeresStatus = CeresEscapeStatus.RidleyNotEscaped;
        live.Runtime.EscapeTimer.StopAtTimeUp();
        // Cancels sound effects at Essential priority before the display goes black.
        _session.audio.QueueCancelSoundEffects(SoundRequestPriority.Essential);
        _session.display.PublishBlack();
        // With the Zebes timebomb event set, the session starts the black-death blackout. Without
        // it, the Ceres destruction cinematic begins with Samus aboard.
        if (live.Runtime.System.HasEvent(StoryEvent.ZebesTimebombSet))
        {
            _session.BeginBlackDeathBlackOut();
        }
        else
        {
            _session.BeginCeresDestruction(
                CeresCinematics.CeresDestructionOutcome.SamusAboard,
                live.Runtime);
        }
    }

    internal abstract partial class Stage : IStateGraphNode
    {
        /// <summary>
        /// Restore constructor. It registers the new node with the reader before reading its own
        /// field count, which is zero because Stage has no fields.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        protected Stage(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        /// <summary>
        /// Used for ordinary creation. Private protected limits subclasses to this assembly.
        /// </summary>
        private protected Stage()
        {
        }

        /// <summary>
        /// Each concrete stage supplies its own value, and the owning sequence reports whichever
        /// stage is current.
        /// </summary>
        internal abstract PhaseRandomStep RandomStep { get; }

        internal abstract string Name { get; }

        /// <summary>
        /// Performs one frame for this stage by calling the matching private handler on the owning
        /// sequence.
        /// </summary>
        internal abstract void Run(
            TimeUpGameSequence timeUp,
            ControllerButton controllerInput,
            LoadedGameplay live);

        /// <summary>
        /// Base write path. Stage has no constructor arguments and no fields, so it writes only a
        /// zero count.
        /// </summary>
        protected void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage(__writer);
        }

        protected void __StateWriteOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage(IStateGraphWriter __writer)
        {
            __writer.Fields(((global::System.Int32)0));
        }

        /// <summary>
        /// Identical to the own-field writer: Stage declares nothing, so both write a zero field
        /// count.
        /// </summary>
        protected void __StateWriteOwnAll_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage(IStateGraphWriter __writer)
        {
            __writer.Fields(((global::System.Int32)0));
        }

        /// <summary>
        /// Stage has no children to visit.
        /// </summary>
        protected void __StateVisitOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage(IStateGraphVisitor __visitor)
        {
        }

        protected void __StateVisit_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage(__visitor);
        }

        protected void __StateRestoreOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage(IStateGraphReader __reader)
        {
            __reader.Fields(0);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Begin returns false after the first call for a type, so repeated or recursive
        /// registration returns early. The abstract base receives only a name, and both concrete
        /// stages are registered from here.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            global::System.Boolean __firstRegistration = __registry.Begin(typeof(global::SuperMetroid.Core.Frontend.TimeUpGameSequence.Stage));
            if (!__firstRegistration)
            {
                return;
            }

            __registry.Name(typeof(global::SuperMetroid.Core.Frontend.TimeUpGameSequence.Stage), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.TimeUpGameSequence+Stage"));
            global::SuperMetroid.Core.Frontend.TimeUpGameSequence.Stage.WhiteningOut.__StateRegister(__registry);
            global::SuperMetroid.Core.Frontend.TimeUpGameSequence.Stage.FadingToBlack.__StateRegister(__registry);
        }

        internal sealed partial class WhiteningOut : Stage, IStateGraphNode
        {
            /// <summary>
            /// The fade this stage drives. It persists across frames and is saved as the stage's
            /// only constructor argument.
            /// </summary>
            private readonly RunningGameplayFade _whiteOut;

            public WhiteningOut(RunningGameplayFade whiteOut)
            {
                _whiteOut = whiteOut;
            }

            /// <summary>
            /// During white-out, random stepping is left to the runtime.
            /// </summary>
            internal override PhaseRandomStep RandomStep =>
                PhaseRandomStep.RuntimeOwned;

            internal override string Name => "Time up: white-out";

            internal override void Run(
                TimeUpGameSequence timeUp,
                ControllerButton controllerInput,
                LoadedGameplay live)
            {
                timeUp.WhiteOut(controllerInput, live, _whiteOut);
            }

            /// <summary>
            /// Writes one constructor argument, the white-out fade, followed by this class's empty
            /// field set and the base's. A restore can therefore rebuild the stage from that fade.
            /// </summary>
            private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_WhiteningOut(IStateGraphWriter __writer)
            {
                __writer.Fields(((global::System.Int32)1));
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_WhiteningOut_0);
                __writer.Write(this._whiteOut);
                __StateWriteOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_WhiteningOut(__writer);
                __StateWriteOwnAll_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage(__writer);
            }

            private void __StateWriteOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_WhiteningOut(IStateGraphWriter __writer)
            {
                __writer.Fields(((global::System.Int32)0));
            }

            /// <summary>
            /// Exposes the fade as the stage's only child to graph visitors.
            /// </summary>
            private void __StateVisitOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_WhiteningOut(IStateGraphVisitor __visitor)
            {
                __visitor.Child(__StateField_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_WhiteningOut_0, this._whiteOut);
            }

            /// <summary>
            /// Visits the base first and then this stage's fade, matching the base-then-derived
            /// order used elsewhere.
            /// </summary>
            private void __StateVisit_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_WhiteningOut(IStateGraphVisitor __visitor)
            {
                __StateVisit_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage(__visitor);
                __StateVisitOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_WhiteningOut(__visitor);
            }

            void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
            {
                __StateRegister(__registry);
            }

            /// <summary>
            /// Registers the write, restore-constructor and visit callbacks for this concrete stage
            /// under its nested-type name.
            /// </summary>
            internal static void __StateRegister(IStateGraphRegistry __registry)
            {
                global::System.Boolean __firstRegistration = __registry.Begin(typeof(global::SuperMetroid.Core.Frontend.TimeUpGameSequence.Stage.WhiteningOut));
                if (!__firstRegistration)
                {
                    return;
                }

                __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.TimeUpGameSequence+Stage+WhiteningOut"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_WhiteningOut(__writer), static (__reader) => new global::SuperMetroid.Core.Frontend.TimeUpGameSequence.Stage.WhiteningOut(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_WhiteningOut(__visitor));
            }

            /// <summary>
            /// The plain name labels the visited child, and the parenthesised name labels the saved
            /// constructor argument.
            /// </summary>
            private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_WhiteningOut_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Frontend.TimeUpGameSequence+Stage+WhiteningOut", "whiteOut");
            private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_WhiteningOut_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Frontend.TimeUpGameSequence+Stage+WhiteningOut", "(whiteOut)");
        }

        internal sealed partial class FadingToBlack : Stage, IStateGraphNode
        {
            /// <summary>
            /// Private, so Instance is the only object made through normal construction.
            /// </summary>
            private FadingToBlack()
            {
            }

            /// <summary>
            /// Once fading to black, this stage reports its own random-step mode instead of leaving
            /// stepping to the runtime.
            /// </summary>
            internal override PhaseRandomStep RandomStep =>
                PhaseRandomStep.LiquidWaveAndStatueDescentThenAdvance;

            internal override string Name => "Time up: fade to black";

            /// <summary>
            /// Shared singleton: WhiteOut switches to this object rather than allocating a new
            /// stage.
            /// </summary>
            internal static FadingToBlack Instance { get; } = new();

            internal override void Run(
                TimeUpGameSequence timeUp,
                ControllerButton controllerInput,
                LoadedGameplay live)
            {
                timeUp.FadeToBlack(controllerInput, live);
            }

            /// <summary>
            /// Writes the base's empty layout followed by a zero field count. Unlike WhiteningOut,
            /// this stage carries no state.
            /// </summary>
            private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_FadingToBlack(IStateGraphWriter __writer)
            {
                __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage(__writer);
                __StateWriteOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_FadingToBlack(__writer);
            }

            private void __StateWriteOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_FadingToBlack(IStateGraphWriter __writer)
            {
                __writer.Fields(((global::System.Int32)0));
            }

            private void __StateVisitOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_FadingToBlack(IStateGraphVisitor __visitor)
            {
            }

            private void __StateVisit_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_FadingToBlack(IStateGraphVisitor __visitor)
            {
                __StateVisit_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage(__visitor);
                __StateVisitOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_FadingToBlack(__visitor);
            }

            /// <summary>
            /// Restore constructor. Neither this class nor the base reads any fields.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            private FadingToBlack(IStateGraphReader __reader, StateGraphRestore __restore)
                : base(__reader, __restore)
            {
                __reader.Created(this);
                __reader.Fields(0);
            }

            void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
            {
                __StateRegister(__registry);
            }

            internal static void __StateRegister(IStateGraphRegistry __registry)
            {
                global::System.Boolean __firstRegistration = __registry.Begin(typeof(global::SuperMetroid.Core.Frontend.TimeUpGameSequence.Stage.FadingToBlack));
                if (!__firstRegistration)
                {
                    return;
                }

                __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.TimeUpGameSequence+Stage+FadingToBlack"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_FadingToBlack(__writer), static (__reader) => new global::SuperMetroid.Core.Frontend.TimeUpGameSequence.Stage.FadingToBlack(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_TimeUpGameSequence_Stage_FadingToBlack(__visitor));
                // Also lists the singleton in the registry's catalog under the member name
                // Instance, so the registry can reach the shared object by name.
                __registry.Catalog(typeof(global::SuperMetroid.Core.Frontend.TimeUpGameSequence.Stage.FadingToBlack), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.TimeUpGameSequence+Stage+FadingToBlack"), new global::SuperMetroid.Core.StateGraphCatalogMember("Instance", static () => Instance));
            }

            /// <summary>
            /// The initializer passes this type to Mark when the class's static state initializes.
            /// </summary>
            private static global::System.Boolean __StateCatalogInitialized { get; } = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Frontend.TimeUpGameSequence.Stage.FadingToBlack));
        }
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Registers the sequence first and then the Stage hierarchy, so one call covers all three node
    /// types.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        global::System.Boolean __firstRegistration = __registry.Begin(typeof(global::SuperMetroid.Core.Frontend.TimeUpGameSequence));
        if (!__firstRegistration)
        {
            return;
        }

        __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.TimeUpGameSequence"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_TimeUpGameSequence(__writer), static (__reader) => new global::SuperMetroid.Core.Frontend.TimeUpGameSequence(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_TimeUpGameSequence(__visitor));
        global::SuperMetroid.Core.Frontend.TimeUpGameSequence.Stage.__StateRegister(__registry);
    }

    /// <summary>
    /// Writes three constructor arguments in constructor order (session, gameplay and stage), then
    /// writes Current again as this object's own field. Both slots hold the stage that is current
    /// when saving.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_TimeUpGameSequence(IStateGraphWriter __writer)
    {
        __writer.Fields(((global::System.Int32)3));
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_TimeUpGameSequence_0);
        __writer.Write(this._session);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_TimeUpGameSequence_1);
        __writer.Write(this._gameplay);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_TimeUpGameSequence_2);
        __writer.Write(this.Current);
        __StateWriteOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence(IStateGraphWriter __writer)
    {
        __writer.Fields(((global::System.Int32)1));
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_TimeUpGameSequence_0);
        __writer.Write(this.Current);
    }

    /// <summary>
    /// Visits Current first, then the session and gameplay references.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_TimeUpGameSequence_0, this.Current);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_TimeUpGameSequence_1, this._session);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_TimeUpGameSequence_2, this._gameplay);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_TimeUpGameSequence(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_TimeUpGameSequence(__visitor);
    }

    /// <summary>
    /// Field keys: plain names label own fields and visited children, and parenthesised names label
    /// the constructor arguments written during a save.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Frontend_TimeUpGameSequence_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Frontend.TimeUpGameSequence", "Current");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Frontend_TimeUpGameSequence_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Frontend.TimeUpGameSequence", "session");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Frontend_TimeUpGameSequence_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Frontend.TimeUpGameSequence", "gameplay");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_TimeUpGameSequence_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Frontend.TimeUpGameSequence", "(session)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_TimeUpGameSequence_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Frontend.TimeUpGameSequence", "(gameplay)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_TimeUpGameSequence_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Frontend.TimeUpGameSequence", "(stage)");
}
