/*
 * Describes the statue block's animation as named segments of beats, where each beat either shows
 * a picture for a duration or fires a cue, and builds one ready animation per starting segment.
 * Layout fills Segments first, and the constructor then assembles StartingAt from those segments.
 * Entry is built to lead into Oscillate, Oscillate loops, and Release and AlreadyGrey stop at
 * their end. Only the length of the Entry frame is passed in; every other duration is fixed in
 * Layout.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.Core.Areas.Tourian;

internal sealed partial class TourianStatueBlockAnimations : IStateGraphNode
{
    internal TourianStatueBlockAnimations(int firstFrameDuration)
    {
        // Must run before StartingAt is built, because every entry there reads its beats through
        // Segments.Whole.
        Segments = Layout(firstFrameDuration);

        // Entry is the Entry segment leading into Oscillate, so after its one bright frame the
        // block goes on into the dim, dark, dim, bright cycle that Oscillate repeats.
        StartingAt = new Dictionary<TourianStatueBlockSegment, Animation<TourianStatueBlockSegment>>
        {
            [TourianStatueBlockSegment.Entry] = Animation<TourianStatueBlockSegment>.LeadingInto(
                [Segments.Whole(TourianStatueBlockSegment.Entry)],
                [Segments.Whole(TourianStatueBlockSegment.Oscillate)]),

            [TourianStatueBlockSegment.Oscillate] = Animation<TourianStatueBlockSegment>.Looping(
                [Segments.Whole(TourianStatueBlockSegment.Oscillate)]),

            [TourianStatueBlockSegment.Release] = new(
                [Segments.Whole(TourianStatueBlockSegment.Release)],
                AnimationEnd.Stops),

            [TourianStatueBlockSegment.AlreadyGrey] = new(
                [Segments.Whole(TourianStatueBlockSegment.AlreadyGrey)],
                AnimationEnd.Stops)
        };
    }

    internal AnimationSegments<TourianStatueBlockSegment, TourianStatueBlockPicture, TourianStatueBlockCue> Segments { get; }

    internal IReadOnlyDictionary<TourianStatueBlockSegment, Animation<TourianStatueBlockSegment>> StartingAt { get; }

    /// <summary>
    /// Plain dictionary lookup: a segment with no entry in StartingAt throws KeyNotFoundException;
    /// the four segments listed there are covered.
    /// </summary>
    internal Animation<TourianStatueBlockSegment> StartingWith(TourianStatueBlockSegment segment) => StartingAt[segment];

    /// <summary>
    /// Within each array the order is play order, so moving a cue moves the moment it fires
    /// relative to the frames around it.
    /// </summary>
    private static AnimationSegments<TourianStatueBlockSegment, TourianStatueBlockPicture, TourianStatueBlockCue> Layout(int firstFrameDuration)
    {
        // One Oscillate pass lasts 12+12+12+16 = 52, and MayBeReleased and ClearAnimating fire at
        // the end of each pass, after the bright frame. Release shows 16+16+192+128 = 352:
        // SpawnEyeGlow fires after the dark frame, SpawnSoul and SpawnGreyColourEffect between the
        // two Released frames, then SetGreyEvent and FinishRelease last. AlreadyGrey has no
        // frames, only FinishRelease then TurnGrey.
        return new AnimationSegments<TourianStatueBlockSegment, TourianStatueBlockPicture, TourianStatueBlockCue>(
            new Dictionary<TourianStatueBlockSegment, AnimationBeat<TourianStatueBlockPicture, TourianStatueBlockCue>[]>
            {
                [TourianStatueBlockSegment.Entry] =
                [
                    Cue(TourianStatueBlockCue.MarkAnimating),
                    Cue(TourianStatueBlockCue.MayAlreadyBeGrey),
                    Show(TourianStatueBlockPicture.EyesBright, firstFrameDuration)
                ],

                [TourianStatueBlockSegment.Oscillate] =
                [
                    Show(TourianStatueBlockPicture.EyesDim, 12),
                    Show(TourianStatueBlockPicture.EyesDark, 12),
                    Show(TourianStatueBlockPicture.EyesDim, 12),
                    Show(TourianStatueBlockPicture.EyesBright, 16),
                    Cue(TourianStatueBlockCue.MayBeReleased),
                    Cue(TourianStatueBlockCue.ClearAnimating)
                ],

                [TourianStatueBlockSegment.Release] =
                [
                    Cue(TourianStatueBlockCue.MayWaitItsTurn),
                    Cue(TourianStatueBlockCue.ClaimRelease),
                    Cue(TourianStatueBlockCue.BlackOutEyes),
                    Show(TourianStatueBlockPicture.EyesDim, 16),
                    Show(TourianStatueBlockPicture.EyesDark, 16),
                    Cue(TourianStatueBlockCue.SpawnEyeGlow),
                    Show(TourianStatueBlockPicture.Released, 192),
                    Cue(TourianStatueBlockCue.SpawnSoul),
                    Cue(TourianStatueBlockCue.SpawnGreyColourEffect),
                    Show(TourianStatueBlockPicture.Released, 128),
                    Cue(TourianStatueBlockCue.SetGreyEvent),
                    Cue(TourianStatueBlockCue.FinishRelease)
                ],

                [TourianStatueBlockSegment.AlreadyGrey] =
                [
                    Cue(TourianStatueBlockCue.FinishRelease),
                    Cue(TourianStatueBlockCue.TurnGrey)
                ]
            });
    }

    /// <summary>
    /// Wraps a picture and its duration as a Frame beat.
    /// </summary>
    private static AnimationBeat<TourianStatueBlockPicture, TourianStatueBlockCue> Show(
        TourianStatueBlockPicture picture,
        int duration)
    {
        return new AnimationBeat<TourianStatueBlockPicture, TourianStatueBlockCue>.Frame(picture, duration);
    }

    /// <summary>
    /// Wraps a cue as an Event beat, which takes no time of its own.
    /// </summary>
    private static AnimationBeat<TourianStatueBlockPicture, TourianStatueBlockCue> Cue(TourianStatueBlockCue cue)
    {
        return new AnimationBeat<TourianStatueBlockPicture, TourianStatueBlockCue>.Event(cue);
    }
}
