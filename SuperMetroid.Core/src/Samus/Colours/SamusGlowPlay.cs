/*
 * Turns a SamusGlowSegment into its animation from SamusGlowAnimationDefinitions.Animations and
 * plays it against the shared Segments table. The player-based methods create, restart, delay,
 * show or step an AnimationPlayer. The ShowNextShade overloads instead advance a caller-held
 * AnimationPlace or AnimationPlayback by one frame and send the resulting shade to SamusColours
 * through ShowNextShadeReactions.
 */
using SuperMetroid.Core;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Samus.Colours;

internal static partial class SamusGlowPlay
{
    /// <summary>
    /// Builds a new player already started on the segment's animation.
    /// </summary>
    internal static AnimationPlayer<SamusGlowSegment, PictureShade, NoAnimationCue> Starting(SamusGlowSegment sequence) =>
        AnimationPlayer<SamusGlowSegment, PictureShade, NoAnimationCue>.Starting(
            SamusGlowAnimationDefinitions.Segments,
            SamusGlowAnimationDefinitions.Animations[sequence]);

    internal static void Restart(AnimationPlayer<SamusGlowSegment, PictureShade, NoAnimationCue> player, SamusGlowSegment sequence) =>
        Ensure.NotNull(player).Start(SamusGlowAnimationDefinitions.Animations[sequence]);

    /// <summary>
    /// Restarts the player on the segment's animation, passing the update count through to
    /// StartAfter.
    /// </summary>
    internal static void RestartAfter(
        AnimationPlayer<SamusGlowSegment, PictureShade, NoAnimationCue> player,
        SamusGlowSegment sequence,
        int updates) =>
        Ensure.NotNull(player).StartAfter(SamusGlowAnimationDefinitions.Animations[sequence], updates);

    internal static PictureShade RestartShowing(
        AnimationPlayer<SamusGlowSegment, PictureShade, NoAnimationCue> player,
        SamusGlowSegment sequence,
        int updates) =>
        Ensure.NotNull(player).Show(SamusGlowAnimationDefinitions.Animations[sequence], updates);

    /// <summary>
    /// Returns null when the player gives no new frame for the step.
    /// </summary>
    internal static PictureShade? StepToNextShadeGoingOnIn(
        AnimationPlayer<SamusGlowSegment, PictureShade, NoAnimationCue> player,
        SamusGlowSegment sequence) =>
        Ensure.NotNull(player).StepToNewFrameGoingOnIn(SamusGlowAnimationDefinitions.Animations[sequence]);

    /// <summary>
    /// Moves the place forward in step with the frame. The per-frame callback is ignored, and the
    /// reaction set decides what reaches the suit colours.
    /// </summary>
    internal static void ShowNextShade(SamusGlowSegment sequence, ref AnimationPlace place, SamusColours colours)
    {
        Ensure.NotNull(colours);
        SamusGlowAnimationDefinitions.Segments
            .PlayToNextFrame(
                SamusGlowAnimationDefinitions.Animations[sequence],
                ref place,
                static _ => { })
            .React(ShowNextShadeReactions, colours);
    }

    internal static void ShowNextShade(SamusGlowSegment sequence, ref AnimationPlayback<SamusGlowSegment> playback, SamusColours colours)
    {
        var animation = SamusGlowAnimationDefinitions.Animations[sequence];
        // When the playback already holds this exact animation instance, its place is kept.
        // Otherwise the place comes from GoingOnIn for the new animation.
        var place = ReferenceEquals(playback.Animation, animation)
            ? playback.Place
            : playback.GoingOnIn(animation).Place;

        ShowNextShade(sequence, ref place, colours);
        // Writes the playback back so that the next call's reference check sees this animation and
        // the advanced place.
        playback = new AnimationPlayback<SamusGlowSegment>(animation, place);
    }

    internal static AnimationPlayback<SamusGlowSegment> Before(SamusGlowSegment sequence) =>
        new(SamusGlowAnimationDefinitions.Animations[sequence], AnimationPlace.StartOfAnimation);

    /// <summary>
    /// The first two reactions both paint the shade's Shown colour onto the suit. The other three
    /// do nothing.
    /// </summary>
    private static AnimationShownReactions<SamusGlowSegment, PictureShade, SamusColours> ShowNextShadeReactions { get; } = new(
        static (shade, colours) => colours.ShowSuit(shade.Shown),
        static (shade, colours) => colours.ShowSuit(shade.Shown),
        static (_, _) => { },
        static (_, _) => { },
        static (_, _) => { });
}
