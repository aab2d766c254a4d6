using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The single looping run of a one-shot room object's picture.</summary>
internal static partial class RoomObjectFrameRuns
{
  /// <summary>One looping run holding each frame as long as it asks.</summary>
  internal static AnimationSegments<RoomObjectFrameRun, TFrame, NoAnimationCue> Of<TFrame>(
    IReadOnlyList<TFrame> frames, Func<TFrame, int> updates) where TFrame : struct
  {
    Ensure.NotNull(frames);
    Ensure.NotNull(updates);

    // Builds one segment keyed by Frames, keeping the list's order and holding each frame for
    // updates(frame); a frame listed twice has its duration asked twice.
    return new AnimationSegments<RoomObjectFrameRun, TFrame, NoAnimationCue>(
      new Dictionary<RoomObjectFrameRun, AnimationBeat<TFrame, NoAnimationCue>[]>
      {
        [RoomObjectFrameRun.Frames] = frames
          .Select(frame => new AnimationBeat<TFrame, NoAnimationCue>.Frame(frame, updates(frame)))
          .ToArray<AnimationBeat<TFrame, NoAnimationCue>>()
      });
  }

  /// <summary>The run, each frame for its own duration, then stilled.</summary>
  internal static Animation<RoomObjectFrameRun> Once<TFrame>(
    AnimationSegments<RoomObjectFrameRun, TFrame, NoAnimationCue> segments) where TFrame : struct
  {
    // Plays only that one segment whole, ending with AnimationEnd.Stops.
    return new Animation<RoomObjectFrameRun>(
      new[] { Ensure.NotNull(segments).Whole(RoomObjectFrameRun.Frames) },
      AnimationEnd.Stops);
  }
}
