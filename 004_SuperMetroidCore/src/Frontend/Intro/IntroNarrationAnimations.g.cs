using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.Intro;

internal static partial class IntroNarrationAnimations
{
    internal static CinematicAnimations<IntroNarrationAnimation, CinematicSpritePose, NoAnimationCue> Narration { get; } = new(
        new Dictionary<IntroNarrationAnimation, IHidingAnimationBeat<CinematicSpritePose, NoAnimationCue>[]>
        {
            [IntroNarrationAnimation.Caret] =
            [
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Hold(CinematicSpritePose.CaretVisible),
            ],
            [IntroNarrationAnimation.CaretBlinking] =
            [
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(CinematicSpritePose.CaretVisible, frames: 5),
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Hide(frames: 5),
            ],
            [IntroNarrationAnimation.NextPageArrow] =
            [
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(CinematicSpritePose.NextPageArrowBright, frames: 10),
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(CinematicSpritePose.NextPageArrowFading, frames: 10),
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(CinematicSpritePose.NextPageArrowFaint, frames: 10),
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(CinematicSpritePose.NextPageArrowFading, frames: 10),
            ],
            [IntroNarrationAnimation.NextPageArrowDelayed] =
            [
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Hide(frames: 60),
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
