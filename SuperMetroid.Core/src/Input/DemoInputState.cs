using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Input;

/// <summary>
/// The demo inputs handed out this frame, replayed from a recording, and the memory of the buttons
/// already handed out, which is what a <c>pressed</c> read compares against.
/// </summary>
/// <remarks>
/// <para>
/// The input service advances the recording once per frame, right at the frame's start: it spends one frame of the
/// current input's remaining hold, and hands that input out only for a frame whose hold has run out. So a hold of one
/// is one frame, and a hold of two hands the same inputs over two frames running.
/// </para>
/// <para>
/// A recording never simply ends. When the last input has been spent its recording's <see cref="DemoRecording.End"/>
/// decides what can still be asked: a held-last-input recording makes the last input the recording's last.
/// </para>
/// <para>
/// The component is one the state graph restores, so playback survives a save and a restoration.
/// </para>
/// </remarks>
[StateGraph]
public sealed partial class DemoInputState : IStateGraphNode
{
  /// <summary>
  /// Counts the frames left on the current input, and Step plays the next input when it ends. It
  /// starts ended, so a fresh state hands out nothing until Start restarts it.
  /// </summary>
  private readonly UpdateCountdown _frameHold = UpdateCountdown.Ended();

  /// <summary>
  /// This frame's NewlyPressed, kept until the next Step publishes it. It always runs one Step
  /// ahead of PublishedPreviousNewlyPressed.
  /// </summary>
  private GameplayAction _previousNewlyPressed;

  /// <summary>Creates a disabled state that plays nothing.</summary>
  public DemoInputState()
  {
  }

  /// <summary>Whether demo inputs are used at all; a disabled state does not advance its playback.</summary>
  public bool Enabled { get; private set; }

  /// <summary>
  /// The playback position that supplies the inputs, absent while nothing is played; <see cref="Clear"/> absents
  /// it again.
  /// </summary>
  internal DemoPlaybackPosition? Position { get; set; }

  /// <summary>The demo inputs this frame has been given.</summary>
  public GameplayAction Held { get; private set; }

  /// <summary>
  /// The actions the current demo input was recorded as newly pressing.
  /// </summary>
  public GameplayAction NewlyPressed { get; private set; }

  /// <summary>
  /// The actions that the frame before has been given as newly pressed, the memory
  /// of <see cref="NewlyPressed"/> that <see cref="Step"/> keeps.
  /// </summary>
  public GameplayAction PublishedPreviousNewlyPressed { get; private set; }

  /// <summary>
  /// Disables demo inputs and clears the playback, the given demo inputs and their memory; the fields a fresh
  /// state starts from.
  /// </summary>
  public void Clear()
  {
    Enabled = false;
    // Without a position Step returns at once, so the cleared values stay until a Load and an
    // Enable.
    Position = null;
    _frameHold.End();
    Held = GameplayAction.None;
    NewlyPressed = GameplayAction.None;
    _previousNewlyPressed = GameplayAction.None;
    PublishedPreviousNewlyPressed = GameplayAction.None;
  }

  /// <summary>Enables demo inputs; a disabled state does not advance its playback.</summary>
  public void Enable()
  {
    // Starts and resets nothing: a loaded playback resumes with the hold and memory Disable left
    // it.
    Enabled = true;
  }

  /// <summary>Disables demo inputs.</summary>
  public void Disable()
  {
    Enabled = false;
  }

  /// <inheritdoc cref="Load(DemoSignallingRecordingId, Action)" />
  public void Load(DemoInputRecordingId recording)
  {
    // Replaces any playback in progress without invoking its ending, and does not enable the
    // state. Held and NewlyPressed keep their old values until the next Step hands out input 0.
    Start(DemoPlaybackPosition.Start(recording));
  }

  /// <summary>
  /// Plays a signalling demo input recording from its start; <paramref name="signalled"/> is invoked each time
  /// playback reaches the recording's end. <see cref="Step"/> advances the playback; <see cref="Clear"/> absents it.
  /// </summary>
  public void Load(DemoSignallingRecordingId recording, Action signalled)
  {
    Start(DemoPlaybackPosition.Start(recording, signalled));
  }

  /// <summary>
  /// Shared by both Loads. A hold of one ends on the very next Step, which then plays input 0.
  /// </summary>
  private void Start(DemoPlaybackPosition position)
  {
    Position = position;
    // the first input is given at the next frame's start, without any earlier frame waiting on the clock
    _frameHold.Restart(1);
  }

  /// <summary>
  /// Advances the recording once, spending one frame of the current input's remaining hold and handing the next
  /// input out for a frame the hold has run out on, then shifts the memory of newly pressed actions. Does nothing
  /// while disabled or while nothing is played.
  /// </summary>
  public void Step()
  {
    // While disabled the memory does not shift either, so PublishedPreviousNewlyPressed stays as
    // it was until playback resumes.
    if (!Enabled || Position is not (DemoPlaybackPosition position))
    {
      return;
    }
    // Inside a hold no input is read, and Held and NewlyPressed keep the values the input set. A
    // duration of 3 is set on one Step and kept for the next two.
    if (_frameHold.StepEnds())
    {
      PlayNextInput(position);
    }
    // Runs on every playing Step, held or not, after any new input is in place. Example: A newly
    // pressed for 2 frames, then B. Step 1 publishes None, step 2 publishes A, step 3 publishes A
    // with B now current, and step 4 publishes B.
    RememberPressed();
  }

  /// <summary>
  /// Shifts the memory of newly pressed actions one frame on: publishes the remembered ones and remembers
  /// this frame's.
  /// </summary>
  private void RememberPressed()
  {
    // Publish before overwriting. The other order would publish this frame's value instead of the
    // one from the Step before.
    PublishedPreviousNewlyPressed = _previousNewlyPressed;
    _previousNewlyPressed = NewlyPressed;
  }

  /// <summary>
  /// Hands the recording's next input out for its held updates, or at the recording's end invokes the ending and,
  /// per this recording's End, either holds its last input again or clears the current inputs.
  /// </summary>
  private void PlayNextInput(DemoPlaybackPosition position)
  {
    DemoRecording recording = position.Recording;
    // NextInput equal to Count means the last input's hold has just run out. Under HoldLastInput
    // the end is reached again after every hold of the last input.
    if (position.NextInput >= recording.Inputs.Count)
    {
      // The ending runs before anything else changes, while Position still stands past the last
      // input. With HoldLastInput and a last input lasting 4, it runs every 4 frames.
      position.Ends();
      // a held-last-input recording makes its last input its recording's last
      if (recording.End is DemoRecordingEnd.HoldLastInput)
      {
        // With 5 inputs this rewinds to index 4, and the lines below replay it and store 5 again.
        position = position with { NextInput = recording.Inputs.Count - 1 };
      }
      else
      {
        // Any other end stops playback without restarting the hold. From the next Step on, Step
        // returns early because Position is null.
        EndInput();
        return;
      }
    }
    // The index is in range: either below Count, or Count - 1, which the recording's constructor
    // keeps non-negative for HoldLastInput.
    DemoInput input = recording.Inputs[position.NextInput];
    // the first updates this frame is given are the input's
    _frameHold.Restart(input.Duration);
    Held = input.Held;
    NewlyPressed = input.NewlyPressed;
    // DemoPlaybackPosition is a value, so the changed copy counts only once it is written back
    // here.
    Position = position with
    {
      NextInput = position.NextInput + 1,
    };
  }

  /// <summary>
  /// Leaves the recording at its end: no recorded input remains to play, and the current inputs are cleared.
  /// </summary>
  private void EndInput()
  {
    // A null Position is what stops Step. RememberPressed still runs on this Step and remembers
    // the cleared NewlyPressed.
    Position = null;
    Held = GameplayAction.None;
    NewlyPressed = GameplayAction.None;
  }

  #region generated state serialization

  [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
  private DemoInputState(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
  {
    // The instance is announced to the reader before any of its fields are read.
    __reader.Created(this);
    // The count, names and order of these seven fields must match __StateWriteOwn exactly.
    __reader.Fields(7);
    __reader.Field(__StateField_SuperMetroid_Core_Input_DemoInputState_0);
    this.Enabled = __reader.ReadScalar<global::System.Boolean>();
    __reader.Field(__StateField_SuperMetroid_Core_Input_DemoInputState_1);
    this.Position = __reader.Read<global::System.Nullable<global::SuperMetroid.Core.Input.DemoPlaybackPosition>>();
    __reader.Field(__StateField_SuperMetroid_Core_Input_DemoInputState_2);
    this._frameHold = __reader.Read<global::SuperMetroid.Core.UpdateCountdown>();
    __reader.Field(__StateField_SuperMetroid_Core_Input_DemoInputState_3);
    this._previousNewlyPressed = __reader.ReadEnum<global::SuperMetroid.Core.Input.GameplayAction>();
    __reader.Field(__StateField_SuperMetroid_Core_Input_DemoInputState_4);
    this.Held = __reader.ReadEnum<global::SuperMetroid.Core.Input.GameplayAction>();
    __reader.Field(__StateField_SuperMetroid_Core_Input_DemoInputState_5);
    this.NewlyPressed = __reader.ReadEnum<global::SuperMetroid.Core.Input.GameplayAction>();
    __reader.Field(__StateField_SuperMetroid_Core_Input_DemoInputState_6);
    this.PublishedPreviousNewlyPressed = __reader.ReadEnum<global::SuperMetroid.Core.Input.GameplayAction>();
  }

  void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
  {
    __StateRegister(__registry);
  }

  internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(global::SuperMetroid.Core.Input.DemoInputState)))
    {
      return;
    }
    __registry.Node<global::SuperMetroid.Core.Input.DemoInputState>(
      new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Input.DemoInputState"),
      static (__writer, __value) =>
      {
        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Input_DemoInputState(__writer);
      },
      static __reader => new global::SuperMetroid.Core.Input.DemoInputState(__reader, default),
      static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Input_DemoInputState(__visitor)
    );
    // Registered as flags because Held and the pressed sets combine several actions in one value.
    __registry.Enum<global::SuperMetroid.Core.Input.GameplayAction>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Input.GameplayAction"), flags: true);
  }

  private void __StateWriteRestoreOrder_SuperMetroid_Core_Input_DemoInputState(global::SuperMetroid.Core.IStateGraphWriter __writer)
  {
    this.__StateWriteOwn_SuperMetroid_Core_Input_DemoInputState(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_Core_Input_DemoInputState(global::SuperMetroid.Core.IStateGraphWriter __writer)
  {
    __writer.Fields(7);
    __writer.Field(__StateField_SuperMetroid_Core_Input_DemoInputState_0);
    __writer.WriteScalar<global::System.Boolean>(this.Enabled);
    __writer.Field(__StateField_SuperMetroid_Core_Input_DemoInputState_1);
    __writer.Write(this.Position);
    __writer.Field(__StateField_SuperMetroid_Core_Input_DemoInputState_2);
    __writer.Write(this._frameHold);
    __writer.Field(__StateField_SuperMetroid_Core_Input_DemoInputState_3);
    __writer.WriteEnum<global::SuperMetroid.Core.Input.GameplayAction>(this._previousNewlyPressed);
    __writer.Field(__StateField_SuperMetroid_Core_Input_DemoInputState_4);
    __writer.WriteEnum<global::SuperMetroid.Core.Input.GameplayAction>(this.Held);
    __writer.Field(__StateField_SuperMetroid_Core_Input_DemoInputState_5);
    __writer.WriteEnum<global::SuperMetroid.Core.Input.GameplayAction>(this.NewlyPressed);
    __writer.Field(__StateField_SuperMetroid_Core_Input_DemoInputState_6);
    __writer.WriteEnum<global::SuperMetroid.Core.Input.GameplayAction>(this.PublishedPreviousNewlyPressed);
  }

  private void __StateVisitOwn_SuperMetroid_Core_Input_DemoInputState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
  {
    // Only the fields that hold graph nodes are visited. The bool and the action sets are plain
    // values.
    __visitor.Child(__StateField_SuperMetroid_Core_Input_DemoInputState_1, this.Position);
    __visitor.Child(__StateField_SuperMetroid_Core_Input_DemoInputState_2, this._frameHold);
  }

  private void __StateVisit_SuperMetroid_Core_Input_DemoInputState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
  {
    this.__StateVisitOwn_SuperMetroid_Core_Input_DemoInputState(__visitor);
  }

  private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Input_DemoInputState_0 = new(declaringType: "SuperMetroid.Core.Input.DemoInputState", name: "Enabled");
  private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Input_DemoInputState_1 = new(declaringType: "SuperMetroid.Core.Input.DemoInputState", name: "Position");
  private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Input_DemoInputState_2 = new(declaringType: "SuperMetroid.Core.Input.DemoInputState", name: "_frameHold");
  private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Input_DemoInputState_3 = new(declaringType: "SuperMetroid.Core.Input.DemoInputState", name: "_previousNewlyPressed");
  private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Input_DemoInputState_4 = new(declaringType: "SuperMetroid.Core.Input.DemoInputState", name: "Held");
  private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Input_DemoInputState_5 = new(declaringType: "SuperMetroid.Core.Input.DemoInputState", name: "NewlyPressed");
  private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Input_DemoInputState_6 = new(declaringType: "SuperMetroid.Core.Input.DemoInputState", name: "PublishedPreviousNewlyPressed");

  #endregion
}
