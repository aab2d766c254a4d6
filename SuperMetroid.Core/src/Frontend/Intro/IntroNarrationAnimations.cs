/*
 * Defines how the intro narration's caret and next-page arrow animate. The first table gives each
 * animation a list of beats: hold, show or hide, each with a duration. The second table turns
 * those lists into played animations: held still, looping, or playing once and then leading into
 * another. The delayed arrow is a single hidden beat of duration 60 that hands over to the looping
 * arrow, so the arrow appears only after that wait.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.Intro;

internal static partial class IntroNarrationAnimations
{
    /// <summary>
    /// The caret blink is 5 visible then 5 hidden, a cycle of 10. The arrow goes bright, fading,
    /// faint, fading at 10 each, a cycle of 40. Fading is listed twice so the loop returns from
    /// faint to bright through the middle pose. Caret uses Still, so it never blinks.
    /// </summary>
    internal static CinematicAnimations<IntroNarrationAnimation, CinematicSpritePose, NoAnimationCue> Narration { get; } = new(
        new Dictionary<IntroNarrationAnimation, IHidingAnimationBeat<CinematicSpritePose, NoAnimationCue>[]>
        {
            [IntroNarrationAnimation.Caret] =
            [
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Hold(CinematicSpritePose.CaretVisible),
            ],
            [IntroNarrationAnimation.CaretBlinking] =
            [
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(CinematicSpritePose.CaretVisible, duration: 5),
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Hide(duration: 5),
            ],
            [IntroNarrationAnimation.NextPageArrow] =
            [
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(CinematicSpritePose.NextPageArrowBright, duration: 10),
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(CinematicSpritePose.NextPageArrowFading, duration: 10),
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(CinematicSpritePose.NextPageArrowFaint, duration: 10),
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(CinematicSpritePose.NextPageArrowFading, duration: 10),
            ],
            [IntroNarrationAnimation.NextPageArrowDelayed] =
            [
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Hide(duration: 60),
            ],
        },
        plays => new Dictionary<IntroNarrationAnimation, Animation.Animation<IntroNarrationAnimation>>
        {
            [IntroNarrationAnimation.Caret] = plays.Still(IntroNarrationAnimation.Caret),
            [IntroNarrationAnimation.CaretBlinking] = plays.Looping(IntroNarrationAnimation.CaretBlinking),
            [IntroNarrationAnimation.NextPageArrow] = plays.Looping(IntroNarrationAnimation.NextPageArrow),
            [IntroNarrationAnimation.NextPageArrowDelayed] = plays.LeadingInto(
                IntroNarrationAnimation.NextPageArrowDelayed,
                IntroNarrationAnimation.NextPageArrow),
        });
}
