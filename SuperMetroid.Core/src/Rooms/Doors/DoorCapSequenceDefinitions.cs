/*
 * Builds the door cap animation tables. Segments maps each segment to timed beats: frames shown
 * for a number of updates, plus sound events. Numbered segments are filled first, then named
 * segments are laid over them, and the animations below play whole or repeated segments from that
 * map. Static initializers run in text order, so the values used by Segments must stay above it
 * and the animations below it.
 */
namespace SuperMetroid.Core.Rooms.Doors;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;

using static SuperMetroid.Core.Rooms.Doors.DoorCapLook;
using static SuperMetroid.Core.Rooms.Doors.DoorCapSegment;
using static SuperMetroid.Core.Rooms.Doors.DoorCapShownPaint;

using System.Collections.Generic;

[StateGraph]
internal static partial class DoorCapSequenceDefinitions
{
  internal static readonly SoundEffectId OpenSound = RoomSound.DoorOpened;
  internal static readonly SoundEffectId CloseSound = RoomSound.DoorClosed;
  internal static readonly SoundEffectId RedHitSound = RoomSound.MissileDoorHit;
  internal static readonly SuperMetroid.Core.Compatibility.SoundRequestPriority SoundPriority =
    SuperMetroid.Core.Compatibility.SoundRequestPriority.Normal;
  /// <summary>
  /// Used twice: as the blue frame's update count and as the Flash animation's repeat count. One
  /// hit therefore shows 3 rounds of 3 blue updates plus 4 closed updates, 21 updates in all.
  /// </summary>
  internal const int FlashesPerHit = 3;

  /// <summary>
  /// The fully open cap is drawn in grey paint in every run and numbered segment that uses this
  /// value.
  /// </summary>
  private static readonly DoorCapShown ClearedOpening = new(Cleared, Grey);
  private static readonly DoorCapShown HitFlash = new(DoorCapLook.Closed, Blue);

  /// <summary>
  /// The indexer entries run after the constructor copies Numbered(), so a named segment that is
  /// also numbered replaces its run. For example, Opening(6, 1) lasts 6+6+6+1 = 19 updates after
  /// its sound.
  /// </summary>
  internal static AnimationSegments<DoorCapSegment, DoorCapShown, SoundEffectId> Segments { get; } = new(
    new Dictionary<DoorCapSegment, AnimationBeat<DoorCapShown, SoundEffectId>[]>(Numbered())
    {
      [DoorCapSegment.Closed] = [Show(DoorCapLook.Closed, 1)],
      [YellowDownClosed] = [Show(DoorCapLook.Closed, 3)],
      [DoorCapSegment.Flash] = [Show(HitFlash, FlashesPerHit), Show(DoorCapLook.Closed, FlashesPerHit + 1)],
      [RedHitSounding] = [Sound(RedHitSound)],
      [DoorCapSegment.Opening] = Opening(6, 1),
      [YellowLeftOpening] = Opening(4, 92),
      [GreyOpening] = Opening(4, 1),
      [DoorCapSegment.BlueOpening] = Opening(6, 94),
      [DoorCapSegment.Closing] = Closing(2, 2),
      [BombTorizoHeldOpen] = [Show(ClearedOpening, 2)],
      [BombTorizoClosing] = Closing(40, 1)
    });

  internal static Animation<DoorCapSegment> Closed { get; } = Once(DoorCapSegment.Closed);
  internal static Animation<DoorCapSegment> Flash { get; } =
    new([Segments.Repeated(DoorCapSegment.Flash, FlashesPerHit)], AnimationEnd.Stops);
  /// <summary>
  /// The Closed segment ends the run, so the cap rests on its closed look once closing stops.
  /// </summary>
  internal static Animation<DoorCapSegment> CapClosing { get; } =
    new([Segments.Whole(DoorCapSegment.Closing), Segments.Whole(DoorCapSegment.Closed)], AnimationEnd.Stops);
  internal static Animation<DoorCapSegment> BlueOpening { get; } = Once(DoorCapSegment.BlueOpening);
  internal static Animation<DoorCapSegment> BlueClosing { get; } = Once(DoorCapSegment.Closing);
  /// <summary>
  /// Returns the same instance as Closed, not a separate animation.
  /// </summary>
  internal static Animation<DoorCapSegment> BlueClosed => Closed;

  /// <summary>
  /// No file gives the images of the coloured doors' numbered segments (Function0 to Surface8).
  /// Each holds 17 beats of one update, enough for every run ColoredDoorDefinitions plays: the
  /// cap's own closed look, but for the segments only openings play, which open it in turn.
  /// </summary>
  private static IEnumerable<KeyValuePair<DoorCapSegment, AnimationBeat<DoorCapShown, SoundEffectId>[]>> Numbered() =>
    Enum.GetValues<DoorCapSegment>().Where(segment => segment >= Function0).Select(segment =>
      KeyValuePair.Create(segment, Enumerable.Repeat(Show(NumberedLook(segment), 1), 17).ToArray()));

  /// <summary>
  /// Surface5 to Surface7 step through the part-open looks, and the listed cases show the grey
  /// cleared opening. Any other segment shows the closed look in its own paint.
  /// </summary>
  private static DoorCapShown NumberedLook(DoorCapSegment segment) => segment switch
  {
    Surface5 => new(Ajar, Own),
    Surface6 => new(HalfOpen, Own),
    Surface7 => new(NearlyOpen, Own),
    Surface8 or Function17 or Function18 or Function19 or Function24 => ClearedOpening,
    _ => new(DoorCapLook.Closed, Own)
  };

  internal static Animation<DoorCapSegment> Once(DoorCapSegment segment) =>
    new([Segments.Whole(segment)], AnimationEnd.Stops);

  private static AnimationBeat<DoorCapShown, SoundEffectId>[] Opening(
    int imageUpdates, int clearedUpdates) =>
    [
      Sound(OpenSound), Show(Ajar, imageUpdates), Show(HalfOpen, imageUpdates),
      Show(NearlyOpen, imageUpdates), Show(ClearedOpening, clearedUpdates)
    ];

  /// <summary>
  /// Splits the four closing frames at imagesBeforeSound and inserts the close sound there.
  /// Closing(2, 2) gives cleared 2, nearly open 2, sound, half open 2, ajar 2. A split outside 0 to
  /// 4 throws when the range is taken.
  /// </summary>
  private static AnimationBeat<DoorCapShown, SoundEffectId>[] Closing(
    int clearedUpdates, int imagesBeforeSound) =>
    [.. ClosingImages(clearedUpdates)[..imagesBeforeSound],
      Sound(CloseSound),
      .. ClosingImages(clearedUpdates)[imagesBeforeSound..]];

  private static AnimationBeat<DoorCapShown, SoundEffectId>[] ClosingImages(
    int clearedUpdates) =>
    [Show(ClearedOpening, clearedUpdates), Show(NearlyOpen, 2), Show(HalfOpen, 2),
      Show(Ajar, 2)];

  private static AnimationBeat<DoorCapShown, SoundEffectId> Show(
    DoorCapShown shown, int updates) =>
    new AnimationBeat<DoorCapShown, SoundEffectId>.Frame(shown, updates);

  /// <summary>
  /// Gives the look the door's own paint.
  /// </summary>
  private static AnimationBeat<DoorCapShown, SoundEffectId> Show(
    DoorCapLook look, int updates) => Show(new DoorCapShown(look, Own), updates);

  private static AnimationBeat<DoorCapShown, SoundEffectId> Sound(SoundEffectId sound) =>
    new AnimationBeat<DoorCapShown, SoundEffectId>.Event(sound);
}
