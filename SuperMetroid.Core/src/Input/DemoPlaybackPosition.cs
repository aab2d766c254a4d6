/*
 * Holds where a demo playback stands: the recording being played, the action invoked when playback
 * runs past the recording's last input, and the index of the next input to hand out.
 * DemoInputState keeps one in its nullable Position. After each input it hands out, it reads
 * Recording.Inputs at NextInput and stores a `with` copy whose NextInput is one higher. Both Start
 * overloads begin at index 0. The serialization region writes and reads the three members in one
 * fixed order, so a restored playback resumes at the same input.
 */
namespace SuperMetroid.Core.Input;

/// <summary>
/// The part of a demo input playback the state holds while it plays: the recording, what its end means, and
/// which input comes next.
/// </summary>
[StateGraph]
public readonly partial record struct DemoPlaybackPosition : IStateGraphNode
{
  /// <summary>
  /// nextInput is stored unchecked, and DemoInputState treats any value at or past Inputs.Count as
  /// the recording's end; a recording of three inputs reaches its end once NextInput is 3.
  /// </summary>
  internal DemoPlaybackPosition(DemoRecording recording, int nextInput, Action ends)
  {
    Recording = recording;
    NextInput = nextInput;
    Ends = ends;
  }

  /// <summary>The recording being played.</summary>
  public DemoRecording Recording { get; }

  /// <summary>What the recording's end does, invoked each time playback reaches it.</summary>
  public Action Ends { get; }

  /// <summary>The index the next of the recording's inputs takes; beyond its end, the end the recording has.</summary>
  public int NextInput { get; init; }

  /// <inheritdoc cref="Start(DemoSignallingRecordingId, Action)" />
  public static DemoPlaybackPosition Start(DemoInputRecordingId recording)
  {
    // An input recording has nothing to signal, so its end is the static EndsUntold, which does
    // nothing. DemoInputState can then call Ends without a null check, and the method is
    // registered by name below so the delegate can be saved.
    return new DemoPlaybackPosition(DemoInputRecordings.Of(recording), 0, EndsUntold);
  }

  /// <summary>
  /// Places a signalling recording's playback at its start, with <paramref name="signalled"/> invoked each time
  /// playback reaches the recording's end.
  /// </summary>
  public static DemoPlaybackPosition Start(DemoSignallingRecordingId recording, Action signalled)
  {
    // A signalling recording id resolves to an entry whose Recording member is the recording
    // itself, and the callback goes through Ensure.NotNull before it is stored.
    return new DemoPlaybackPosition(DemoInputRecordings.Of(recording).Recording, 0, Ensure.NotNull(signalled));
  }

  /// <summary>The ending an input recording takes: nothing to signal.</summary>
  private static void EndsUntold()
  {
  }

  #region generated state serialization

  [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
  private DemoPlaybackPosition(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
  {
    // Members are read in the order the writer below emits them (Recording, Ends, NextInput);
    // changing one order without the other misaligns restoration.
    __reader.Fields(3);
    __reader.Field(__StateField_SuperMetroid_Core_Input_DemoPlaybackPosition_0);
    this.Recording = __reader.Read<global::SuperMetroid.Core.Input.DemoRecording>();
    __reader.Field(__StateField_SuperMetroid_Core_Input_DemoPlaybackPosition_1);
    this.Ends = __reader.Read<global::System.Action>();
    __reader.Field(__StateField_SuperMetroid_Core_Input_DemoPlaybackPosition_2);
    this.NextInput = __reader.ReadScalar<global::System.Int32>();
  }

  void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
  {
    __StateRegister(__registry);
  }

  internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(global::SuperMetroid.Core.Input.DemoPlaybackPosition)))
    {
      return;
    }
    __registry.Node<global::SuperMetroid.Core.Input.DemoPlaybackPosition>(
      new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Input.DemoPlaybackPosition"),
      static (__writer, __value) =>
      {
        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Input_DemoPlaybackPosition(__writer);
      },
      static __reader => new global::SuperMetroid.Core.Input.DemoPlaybackPosition(__reader, default),
      static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Input_DemoPlaybackPosition(__visitor),
      "SuperMetroid.Core.Input.DemoPlaybackPosition{Recording:&SuperMetroid.Core.Input.DemoRecording;Ends:&System.Action;NextInput:int;}"
    );
    // EndsUntold is registered by name so that a saved Ends delegate pointing at it can be
    // rebuilt. The factory returns a delegate only when there is no target, as the static method
    // has none, and null for any other target.
    __registry.Method<global::System.Action>("SuperMetroid.Core.Input.DemoPlaybackPosition::EndsUntold()", static __target =>
    {
      if (__target != null)
      {
        return null;
      }
      return new global::System.Action(EndsUntold);
    });
  }

  private void __StateWriteRestoreOrder_SuperMetroid_Core_Input_DemoPlaybackPosition(global::SuperMetroid.Core.IStateGraphWriter __writer)
  {
    this.__StateWriteOwn_SuperMetroid_Core_Input_DemoPlaybackPosition(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_Core_Input_DemoPlaybackPosition(global::SuperMetroid.Core.IStateGraphWriter __writer)
  {
    __writer.Fields(3);
    __writer.Field(__StateField_SuperMetroid_Core_Input_DemoPlaybackPosition_0);
    __writer.Write(this.Recording);
    __writer.Field(__StateField_SuperMetroid_Core_Input_DemoPlaybackPosition_1);
    __writer.Write(this.Ends);
    __writer.Field(__StateField_SuperMetroid_Core_Input_DemoPlaybackPosition_2);
    __writer.WriteScalar<global::System.Int32>(this.NextInput);
  }

  private void __StateVisitOwn_SuperMetroid_Core_Input_DemoPlaybackPosition(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
  {
    // Recording and Ends are references in the graph and are visited as children; NextInput is a
    // plain int and has none.
    __visitor.Child(__StateField_SuperMetroid_Core_Input_DemoPlaybackPosition_0, this.Recording);
    __visitor.Child(__StateField_SuperMetroid_Core_Input_DemoPlaybackPosition_1, this.Ends);
  }

  private void __StateVisit_SuperMetroid_Core_Input_DemoPlaybackPosition(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
  {
    this.__StateVisitOwn_SuperMetroid_Core_Input_DemoPlaybackPosition(__visitor);
  }

  private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Input_DemoPlaybackPosition_0 = new(declaringType: "SuperMetroid.Core.Input.DemoPlaybackPosition", name: "Recording");
  private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Input_DemoPlaybackPosition_1 = new(declaringType: "SuperMetroid.Core.Input.DemoPlaybackPosition", name: "Ends");
  private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Input_DemoPlaybackPosition_2 = new(declaringType: "SuperMetroid.Core.Input.DemoPlaybackPosition", name: "NextInput");

  #endregion
}
