/*
 * Runs a gameplay message box, one `Step` per update, as a phase machine: a pause, an opening that
 * grows the radius by 2 up to 24, an optional minimum display, waiting for input, a closing back
 * to 0, and a final pause. `Begin` starts a message and `Step` moves it on until `Finish` reports
 * `Closed` or `Answered`. For messages with a confirmation, a Yes/No choice is read through
 * `_saveChoiceInput`, which spaces out the reads. A Yes on a save-then-notice message plays a
 * 161-update saving wait and then shows `SaveCompleted` through the same path. The generated
 * members at the end write and visit this state for the state graph.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Hud;

public sealed partial class GameplayMessageBoxState : IStateGraphNode
{
    /// <summary>
    /// Controls when Yes/No reads happen: `Begin` is called on reaching full open with no minimum
    /// display, `Advance` on each `AwaitingInput` update, and `ChoiceMoved` after a toggle.
    /// </summary>
    private readonly SaveChoiceInputCadence _saveChoiceInput;
    /// <summary>
    /// One pause counter shared by three kinds of pause (before opening, before the completion
    /// notice, after closing). Each paused update calls `Advance` for its frame audio and checks
    /// `IsOver`.
    /// </summary>
    private readonly MessageBoxPauses _pauses;
    /// <summary>
    /// Holds the previous buttons, so `NewlyPressed` reports only buttons that were not already
    /// held at the last latch.
    /// </summary>
    private readonly ControllerInputState _controller;
    /// <summary>
    /// The radius the next `Opening` or `Closing` update will show; `RadiusPixels` takes this value
    /// and then it moves by 2.
    /// </summary>
    private int _nextRadiusPixels;
    /// <summary>
    /// Set only by an A or B press. `Show` leaves it alone, so a Yes survives into the completion
    /// notice; it is cleared by `Begin` and `Finish`.
    /// </summary>
    private SaveChoice? _answer;
    /// <summary>
    /// Counts the 161 updates of `GunshipSavingSound` before the completion notice is shown.
    /// </summary>
    private UpdateCountdown _savingWait;
    /// <summary>
    /// Null means no message is held, and `Step` then returns `NothingAsked` whatever `Phase` says.
    /// </summary>
    private BegunMessage? _begun;

    public GameplayMessageBoxState(SaveChoiceInputCadence saveChoiceInput, MessageBoxPauses pauses)
    {
        _saveChoiceInput = Ensure.NotNull(saveChoiceInput);
        _pauses = Ensure.NotNull(pauses);
        _controller = new ControllerInputState();
        _savingWait = UpdateCountdown.Ended();
        MinimumDisplay = UpdateCountdown.Ended();
    }

    /// <summary>
    /// Written on every `Step`. It is default when nothing is held or a choice move is shown, comes
    /// from the pause counter while paused, and is `MusicAndSounds` otherwise.
    /// </summary>
    public MessageBoxFrameAudio LastFrameAudio { get; private set; }
    public bool IsActive => Phase != GameplayMessageBoxPhase.Inactive;
    public GameplayMessageId? MessageId => _begun?.Id;

    internal GameplayMessageBoxPhase Phase { get; set; }
    internal int RadiusPixels { get; set; }
    internal UpdateCountdown MinimumDisplay { get; set; }

    /// <summary>
    /// The current Yes/No selection is exposed only for messages whose confirmation is not `None`;
    /// other messages carry null there.
    /// </summary>
    internal ShownMessage? Shown => _begun is { } begun
        ? new ShownMessage(
            begun.Id,
            PanelButton(begun),
            ConfirmationOf(begun.Id) is not GameplayMessageConfirmation.None
                ? ConfirmationSelection
                : null)
        : null;

    /// <summary>
    /// Null whenever the radius is 0. That covers both pauses, the first opening update (radius 0)
    /// and the last closing update.
    /// </summary>
    public ExposedMessage? Exposed => RadiusPixels <= 0 || Shown is not { } shown
        ? null
        : new ExposedMessage(shown, RadiusPixels);

    internal SaveChoice ConfirmationSelection { get; set; }

    /// <summary>
    /// Precondition: no message is active. `Step` must then be called once per update until it
    /// returns a `Closed` result.
    /// </summary>
    public void Begin(
        GameplayMessageId messageId,
        ControllerButton controllerRead,
        ControllerBindings bindings)
    {
        if (IsActive)
            throw new InvalidOperationException(
                "A gameplay message box is already active.");

        Ensure.NotNull(bindings);
        // Clears any answer left over, so a message with no confirmation finishes as
        // `Closed.WithoutAnswer`.
        _answer = null;
        Show(new BegunMessage(messageId, bindings), controllerRead);

        // begin_message_box sets radius 0 and select 0, then beginning_of_the_
        // message consumes one begin pause immediately before the first opening
        // frame. Save-card choices do not use this pause; the completion notice does.
        _pauses.BeginBeforeOpening();
    }

    /// <summary>
    /// Shared by `Begin` and the completion notice. It resets the radius and the minimum display,
    /// and always starts the selection on Yes.
    /// </summary>
    private void Show(BegunMessage message, ControllerButton controllerRead)
    {
        _begun = message;
        RadiusPixels = 0;
        MinimumDisplay = UpdateCountdown.Ended();
        _nextRadiusPixels = 0;
        ConfirmationSelection = SaveChoice.Yes;

        // beginning_of_the_message copies the main latch. A/B already held when a
        // choice is opened therefore never appears as a fresh answer.
        _controller.Latch(controllerRead);
        Phase = GameplayMessageBoxPhase.PausedBeforeOpening;
    }

    /// <summary>
    /// Advances the box by one update and returns what the caller must act on: nothing, a shown
    /// choice move, the start of the saving sound, or the close.
    /// </summary>
    public MessageBoxStep Step(ControllerButton controllerInput)
    {
        if (_begun is not { } begunMessage)
        {
            LastFrameAudio = default;

            return MessageBoxStep.NothingAsked.Instance;
        }

        GameplayMessageId message = begunMessage.Id;
        // Default audio for every phase that does not overwrite it below.
        LastFrameAudio = MessageBoxFrameAudio.MusicAndSounds;

        switch (Phase)
        {
            case GameplayMessageBoxPhase.Inactive:
                LastFrameAudio = default;

                return MessageBoxStep.NothingAsked.Instance;
            case GameplayMessageBoxPhase.PausedBeforeOpening:
                LastFrameAudio = _pauses.Advance();

                // The update on which the pause ends still counts as paused; opening starts on the
                // next update.
                if (_pauses.IsOver)
                    Phase = GameplayMessageBoxPhase.Opening;

                return MessageBoxStep.NothingAsked.Instance;

            case GameplayMessageBoxPhase.PausedAfterClosing:
                LastFrameAudio = _pauses.Advance();

                // On the update the after-closing pause ends, the box finishes and the answer is
                // returned.
                return _pauses.IsOver
                    ? Finish()
                    : MessageBoxStep.NothingAsked.Instance;

            case GameplayMessageBoxPhase.Opening:
                // The radius runs 0, 2, …, 24, so full open arrives on the 13th opening update and
                // the radius is not bumped past 24.
                RadiusPixels = _nextRadiusPixels;

                if (RadiusPixels == 24)
                {
                    // The message's adjacent minimum-display counter becomes
                    // non-zero at the first fully open frame.
                    if (GameplayMessageBoxDefinitions.Message(message).MinimumDisplayFrames is { } min)
                    {
                        MinimumDisplay = UpdateCountdown.Lasting(min);
                        Phase = GameplayMessageBoxPhase.MinimumDisplay;
                    }
                    else
                    {
                        MinimumDisplay = UpdateCountdown.Ended();
                        // Starts the choice cadence only on this path. With a minimum display, the
                        // phase moves to `AwaitingInput` when the countdown ends.
                        _saveChoiceInput.Begin();
                        Phase = GameplayMessageBoxPhase.AwaitingInput;
                    }
                }
                else
                    _nextRadiusPixels += 2;

                return MessageBoxStep.NothingAsked.Instance;

            case GameplayMessageBoxPhase.MinimumDisplay:
                // Input is ignored until the countdown ends; it goes straight to `AwaitingInput`
                // on the update it ends.
                if (MinimumDisplay.StepEnds())
                    Phase = GameplayMessageBoxPhase.AwaitingInput;

                return MessageBoxStep.NothingAsked.Instance;

            case GameplayMessageBoxPhase.AwaitingInput:
                // Every branch of the inner switch returns, so a confirmation message never
                // reaches the close-on-any-input test below.
                if (ConfirmationOf(message) is not GameplayMessageConfirmation.None)
                {
                    // store_message_answer's 16-frame repeat gate guards both its
                    // cursor movement and its reads. A new Yes/No latch is copied
                    // into current input on every update, including idle frames.
                    switch (_saveChoiceInput.Advance())
                    {
                        case SaveChoiceInputCadence.Update.ShowsMovedChoice:
                            // The update that shows a moved choice has default audio and reads no
                            // buttons.
                            LastFrameAudio = default;

                            return MessageBoxStep.ChoiceMoved.Instance;

                        case SaveChoiceInputCadence.Update.Waits:
                            return MessageBoxStep.NothingAsked.Instance;

                        // Any update value outside the three handled ones is rejected.
                        default:
                            throw new InvalidOperationException(
                                "Undefined save-choice update.");

                        case SaveChoiceInputCadence.Update.ReadsController:
                            // Latching first makes `NewlyPressed` the buttons not held at the
                            // previous read, or at `Show` for the first read.
                            _controller.Latch(controllerInput);

                            ControllerButton newlyPressed = _controller.NewlyPressed;

                            // A is tested before B, so if both are new on the same read, the
                            // selected choice wins rather than No.
                            if ((newlyPressed & ControllerButton.A) != 0)
                                return Answer(message, ConfirmationSelection);
                            if ((newlyPressed & ControllerButton.B) != 0)
                                return Answer(message, SaveChoice.No);
                            // Any of Left, Right or Select flips the selection, and `ChoiceMoved`
                            // lets the cadence show the move.
                            if ((newlyPressed & (ControllerButton.Left |
                                    ControllerButton.Right | ControllerButton.Select)) != 0)
                            {
                                ConfirmationSelection = ConfirmationSelection == SaveChoice.Yes
                                    ? SaveChoice.No
                                    : SaveChoice.Yes;

                                _saveChoiceInput.ChoiceMoved();
                            }

                            return MessageBoxStep.NothingAsked.Instance;
                    }
                }

                // A nonzero state_of_controller: an idle frame does not close. A
                // countdown started on the closing frame itself reads zero during
                // that same frame's update.
                if (controllerInput != 0)
                    return BeginClosing(message);

                return MessageBoxStep.NothingAsked.Instance;

            case GameplayMessageBoxPhase.GunshipSavingSound:
                // On the update the wait ends, the completion notice starts with the latch copied
                // from the last read, so a held A/B does not count as new. `_answer` (Yes) is
                // kept.
                if (_savingWait.StepEnds())
                {
                    // this_save_was_completed is only a second multi-line string
                    // through the same ordinary message-box path.
                    Show(begunMessage with
                    {
                        Id = GameplayMessageId.SaveCompleted,
                    }, _controller.Current);
                    // The completion notice uses its own kind of pause, not the one `Begin`
                    // starts.
                    _pauses.BeginBeforeCompletionNotice();
                }

                return MessageBoxStep.NothingAsked.Instance;

            case GameplayMessageBoxPhase.Closing:
                return StepClosing(message);

            // Reached only if `Phase` holds a value not named above.
            default:
                throw new InvalidDataException(
                    $"Unknown gameplay message phase {Phase}.");
        }
    }

    /// <summary>
    /// Records the answer before closing, so the save check in `StepClosing` and the result of
    /// `Finish` both see it.
    /// </summary>
    private MessageBoxStep Answer(GameplayMessageId message, SaveChoice answer)
    {
        _answer = answer;

        return BeginClosing(message);
    }

    /// <summary>
    /// Closing starts on the same update that triggered it, so that update already shows radius 24.
    /// </summary>
    private MessageBoxStep BeginClosing(GameplayMessageId message)
    {
        _nextRadiusPixels = 24;
        Phase = GameplayMessageBoxPhase.Closing;

        return StepClosing(message);
    }

    /// <summary>
    /// Radius runs 24, 22, …, 2, 0 over 13 updates. On the 0 update `_nextRadiusPixels` becomes -2
    /// and the box leaves closing in that same update.
    /// </summary>
    private MessageBoxStep StepClosing(GameplayMessageId message)
    {
        RadiusPixels = _nextRadiusPixels;
        _nextRadiusPixels -= 2;

        // The final sprite is drawn twice: one zero-radius page before the pause that
        // remains after these two decrements. Morph/Gunship never reaches that pause.
        if (_nextRadiusPixels >= 0)
            return MessageBoxStep.NothingAsked.Instance;

        // Only a Yes on a save-then-notice message goes to the saving wait; a No or B answer takes
        // the ordinary after-closing pause.
        if (ConfirmationOf(message) ==
                GameplayMessageConfirmation.SaveThenCompletionNotice &&
            _answer == SaveChoice.Yes)
        {
            Phase = GameplayMessageBoxPhase.GunshipSavingSound;
            _savingWait = UpdateCountdown.Lasting(161);

            // Returned once, so the caller can start the saving sound on the update the wait
            // begins.
            return MessageBoxStep.SavingSoundStarted.Instance;
        }

        _pauses.BeginAfterClosing();
        Phase = GameplayMessageBoxPhase.PausedAfterClosing;
        return MessageBoxStep.NothingAsked.Instance;
    }

    /// <summary>
    /// Returns the box to its idle state, with no message, no answer and radius 0, so `Begin` can
    /// be called again. It reports the answer if there was one.
    /// </summary>
    private MessageBoxStep.Closed Finish()
    {
        Phase = GameplayMessageBoxPhase.Inactive;
        SaveChoice? answer = _answer;
        _answer = null;
        _begun = null;
        MinimumDisplay = UpdateCountdown.Ended();
        RadiusPixels = 0;

        return answer is { } chosen
            ? new MessageBoxStep.Answered(chosen)
            : MessageBoxStep.Closed.WithoutAnswer;
    }

    /// <summary>
    /// Looks up whether the message asks for a confirmation and of what kind.
    /// </summary>
    private static GameplayMessageConfirmation ConfirmationOf(GameplayMessageId messageId) =>
        GameplayMessageBoxDefinitions.Message(messageId).Confirmation;

    /// <summary>
    /// Maps the message's panel binding to the glyph for the bound Shoot or Dash button. A message
    /// without such a binding gets null.
    /// </summary>
    private static ControllerButton? PanelButton(BegunMessage message) =>
        GameplayMessageButtons.PanelBinding(message.Id) switch
        {
            GameplayMessagePanelButtonBinding.Shoot => GameplayMessageButtons.Shown(
                message.Bindings[ControllerAction.Shoot]),

            GameplayMessagePanelButtonBinding.Run => GameplayMessageButtons.Shown(
                message.Bindings[ControllerAction.Dash]),

            _ => null,
        };

    private sealed partial record BegunMessage(
        GameplayMessageId Id,
        ControllerBindings Bindings) : IStateGraphNode
    {
        /// <summary>
        /// Field names for the record's own fields; the "(Id)" and "(Bindings)" forms below name
        /// the constructor arguments.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage_0 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState+BegunMessage", "Id");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage_1 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState+BegunMessage", "Bindings");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage_0 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState+BegunMessage", "(Id)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage_1 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState+BegunMessage", "(Bindings)");

        /// <summary>
        /// Writes the constructor arguments first and then the record's own fields, so `Id` and
        /// `Bindings` each appear twice.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage(IStateGraphWriter __writer)
        { __writer.Fields(2); __writer.Field(__StateArgumentField_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage_0); __writer.WriteEnum(Id); __writer.Field(__StateArgumentField_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage_1); __writer.Write(Bindings); __StateWriteOwn_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage(__writer); }

        private void __StateWriteOwn_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage(IStateGraphWriter __writer)
        { __writer.Fields(2); __writer.Field(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage_0); __writer.WriteEnum(Id); __writer.Field(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage_1); __writer.Write(Bindings); }

        /// <summary>
        /// Only `Bindings` is visited as a child; `Id` is an enum and is written as a value only.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage(IStateGraphVisitor __visitor)
        { __visitor.Child(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage_1, Bindings); }

        private void __StateVisit_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage(IStateGraphVisitor __visitor)
        { __StateVisitOwn_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage(__visitor); }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// Registers the record with writer, reader and visitor delegates, plus the
        /// `GameplayMessageId` enum. When `Begin` returns false, nothing is registered.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        { if (!__registry.Begin(typeof(BegunMessage))) return; __registry.Node(new StateGraphName("SuperMetroid.Core.Hud.GameplayMessageBoxState+BegunMessage"), (IStateGraphWriter __writer, BegunMessage __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage(__writer), (IStateGraphReader __reader) => new BegunMessage(__reader, new StateGraphRestore()), (BegunMessage __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Hud_GameplayMessageBoxState_BegunMessage(__visitor)); __registry.Enum<GameplayMessageId>(new StateGraphName("SuperMetroid.Core.Rooms.GameplayMessageId"), false); }
    }

    /// <summary>
    /// Registers this class with its writer, reader and visitor delegates, then the `SaveChoice`
    /// and phase enums and the nested record. When `Begin` returns false, it stops early.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    { if (!__registry.Begin(typeof(GameplayMessageBoxState))) return; __registry.Node(new StateGraphName("SuperMetroid.Core.Hud.GameplayMessageBoxState"), (IStateGraphWriter __writer, GameplayMessageBoxState __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Hud_GameplayMessageBoxState(__writer), (IStateGraphReader __reader) => new GameplayMessageBoxState(__reader, new StateGraphRestore()), (GameplayMessageBoxState __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Hud_GameplayMessageBoxState(__visitor)); __registry.Enum<SaveChoice>(new StateGraphName("SuperMetroid.Core.Rooms.SaveChoice"), false); __registry.Enum<GameplayMessageBoxPhase>(new StateGraphName("SuperMetroid.Core.Hud.GameplayMessageBoxPhase"), false); BegunMessage.__StateRegister(__registry); }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_0 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState", "_saveChoiceInput");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_1 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState", "_pauses");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_2 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState", "_controller");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_3 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState", "_nextRadiusPixels");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_4 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState", "_answer");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_5 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState", "_savingWait");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_6 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState", "LastFrameAudio");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_7 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState", "_begun");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_8 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState", "Phase");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_9 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState", "RadiusPixels");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_10 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState", "MinimumDisplay");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_11 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState", "ConfirmationSelection");

    /// <summary>
    /// Names for the two constructor arguments, which are written ahead of the twelve own fields.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Hud_GameplayMessageBoxState_0 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState", "(saveChoiceInput)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Hud_GameplayMessageBoxState_1 = new("SuperMetroid.Core.Hud.GameplayMessageBoxState", "(pauses)");

    /// <summary>
    /// Writes the two constructor arguments, then all twelve own fields through `__StateWriteOwn`.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Hud_GameplayMessageBoxState(IStateGraphWriter __writer)
    { __writer.Fields(2); __writer.Field(__StateArgumentField_SuperMetroid_Core_Hud_GameplayMessageBoxState_0); __writer.Write(_saveChoiceInput); __writer.Field(__StateArgumentField_SuperMetroid_Core_Hud_GameplayMessageBoxState_1); __writer.Write(_pauses); __StateWriteOwn_SuperMetroid_Core_Hud_GameplayMessageBoxState(__writer); }

    /// <summary>
    /// Scalars and enums are written as values; the other fields are written as nested objects.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Hud_GameplayMessageBoxState(IStateGraphWriter __writer)
    { __writer.Fields(12); __writer.Field(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_0); __writer.Write(_saveChoiceInput); __writer.Field(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_1); __writer.Write(_pauses); __writer.Field(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_2); __writer.Write(_controller); __writer.Field(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_3); __writer.WriteScalar(_nextRadiusPixels); __writer.Field(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_4); __writer.Write(_answer); __writer.Field(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_5); __writer.Write(_savingWait); __writer.Field(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_6); __writer.WriteValue(LastFrameAudio); __writer.Field(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_7); __writer.Write(_begun); __writer.Field(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_8); __writer.WriteEnum(Phase); __writer.Field(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_9); __writer.WriteScalar(RadiusPixels); __writer.Field(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_10); __writer.Write(MinimumDisplay); __writer.Field(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_11); __writer.WriteEnum(ConfirmationSelection); }

    /// <summary>
    /// Visits the six object fields as children; the scalar and enum fields are left out.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Hud_GameplayMessageBoxState(IStateGraphVisitor __visitor)
    { __visitor.Child(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_0, _saveChoiceInput); __visitor.Child(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_1, _pauses); __visitor.Child(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_2, _controller); __visitor.Child(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_5, _savingWait); __visitor.Child(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_7, _begun); __visitor.Child(__StateField_SuperMetroid_Core_Hud_GameplayMessageBoxState_10, MinimumDisplay); }

    private void __StateVisit_SuperMetroid_Core_Hud_GameplayMessageBoxState(IStateGraphVisitor __visitor)
    { __StateVisitOwn_SuperMetroid_Core_Hud_GameplayMessageBoxState(__visitor); }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
}
