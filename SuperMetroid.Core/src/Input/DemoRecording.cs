/*
 * Describes a demo input recording as an ordered list of inputs, each held for at least one
 * update, plus an end rule that DemoInputState consults once the list is used up. The public
 * constructor validates both. The restoration constructor in the serialization region fills the
 * same two members straight from the reader, without those checks. A DemoPlaybackPosition refers
 * to one recording and an index into its Inputs.
 */
namespace SuperMetroid.Core.Input;

/// <summary>
/// A demo input recording to read the inputs of.
/// </summary>
[StateGraph]
public sealed partial record DemoRecording : IStateGraphNode
{
  /// <summary>Creates a recording, checking that each input lasts at least one update.</summary>
  /// <param name="inputs">What each input holds and for how long.</param>
  /// <param name="end">What the recording's end means.</param>
  public DemoRecording(IReadOnlyList<DemoInput> inputs, DemoRecordingEnd end)
  {
    Inputs = Ensure.NotNull(inputs);
    End = Ensure.NotNull(end);
    // Each hold must be at least one because DemoInputState restarts its frame countdown with the
    // input's Duration. The loop stops at the first bad index, so durations 3, 0, 2 fail at input
    // 1.
    for (int i = 0; i < inputs.Count; i++)
    {
      if (inputs[i].Duration < 1)
      {
        throw new ArgumentException($"Input {i} of a recording lasts {inputs[i].Duration} updates; every input lasts at least one.", nameof(inputs));
      }
    }
    // A hold-last-input end with no inputs would make DemoInputState step NextInput back to
    // Inputs.Count - 1, which is -1, and index with it. An empty list with any other end is
    // allowed: playback ends on the first hand-out, invoking Ends once.
    if (end is DemoRecordingEnd.HoldLastInput && inputs.Count == 0)
    {
      throw new ArgumentException("A recording without inputs has no last input to hold.", nameof(end));
    }
  }

  /// <summary>
  /// What each input holds and for how long; every input lasts at least one update.
  /// </summary>
  public IReadOnlyList<DemoInput> Inputs { get; }

  /// <summary>
  /// What the recording's end means: holding its last input, or ending playback.
  /// </summary>
  public DemoRecordingEnd End { get; }

  #region generated state serialization

  [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
  private DemoRecording(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
  {
    // The instance is handed to the reader through Created before any member is read; Inputs and
    // End then follow in the writer's order.
    __reader.Created(this);
    __reader.Fields(2);
    __reader.Field(__StateField_SuperMetroid_Core_Input_DemoRecording_0);
    this.Inputs = __reader.Read<global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.Core.Input.DemoInput>>();
    __reader.Field(__StateField_SuperMetroid_Core_Input_DemoRecording_1);
    this.End = __reader.Read<global::SuperMetroid.Core.Input.DemoRecordingEnd>();
  }

  void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
  {
    __StateRegister(__registry);
  }

  internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(global::SuperMetroid.Core.Input.DemoRecording)))
    {
      return;
    }
    __registry.Node<global::SuperMetroid.Core.Input.DemoRecording>(
      new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Input.DemoRecording"),
      static (__writer, __value) =>
      {
        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Input_DemoRecording(__writer);
      },
      static __reader => new global::SuperMetroid.Core.Input.DemoRecording(__reader, default),
      static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Input_DemoRecording(__visitor)
    );
    // Registers DemoInput as a sequence element type, since Inputs is written and read as one list
    // member.
    __registry.Sequence<global::SuperMetroid.Core.Input.DemoInput>();
  }

  private void __StateWriteRestoreOrder_SuperMetroid_Core_Input_DemoRecording(global::SuperMetroid.Core.IStateGraphWriter __writer)
  {
    this.__StateWriteOwn_SuperMetroid_Core_Input_DemoRecording(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_Core_Input_DemoRecording(global::SuperMetroid.Core.IStateGraphWriter __writer)
  {
    __writer.Fields(2);
    __writer.Field(__StateField_SuperMetroid_Core_Input_DemoRecording_0);
    __writer.Write(this.Inputs);
    __writer.Field(__StateField_SuperMetroid_Core_Input_DemoRecording_1);
    __writer.Write(this.End);
  }

  private void __StateVisitOwn_SuperMetroid_Core_Input_DemoRecording(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
  {
    // Both members are references and are visited as children of the recording.
    __visitor.Child(__StateField_SuperMetroid_Core_Input_DemoRecording_0, this.Inputs);
    __visitor.Child(__StateField_SuperMetroid_Core_Input_DemoRecording_1, this.End);
  }

  private void __StateVisit_SuperMetroid_Core_Input_DemoRecording(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
  {
    this.__StateVisitOwn_SuperMetroid_Core_Input_DemoRecording(__visitor);
  }

  private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Input_DemoRecording_0 = new(declaringType: "SuperMetroid.Core.Input.DemoRecording", name: "Inputs");
  private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Input_DemoRecording_1 = new(declaringType: "SuperMetroid.Core.Input.DemoRecording", name: "End");

  #endregion
}
