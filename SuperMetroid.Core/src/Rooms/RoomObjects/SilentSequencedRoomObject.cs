using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Shared base for sequenced room objects whose segmented animation carries no cues.
/// No sprites or traits are declared here; concrete room object types add those.
/// </summary>
[StateGraph]
internal abstract partial class SilentSequencedRoomObject<TSegment, TFrame>
  : SequencedRoomObject<TSegment, TFrame, NoAnimationCue>
  where TSegment : struct
  where TFrame : struct {
  /// <summary>
  /// Private protected, so only subclasses in this assembly can build one, passing segments whose
  /// cue type is fixed to NoAnimationCue.
  /// </summary>
  private protected SilentSequencedRoomObject(
    AnimationSegments<TSegment, TFrame, NoAnimationCue> segments) : base(segments) { }
}
