/*
 * Holds the intro's Mother Brain and explosion animations as static tables. Each table is built
 * from two parts: a dictionary giving every animation key its list of beats, and a function that
 * receives a play builder and says how each key plays. A key either loops on itself or runs once
 * and then hands over to another key. Pulsing cycles four poses of duration 16, for 64 per loop.
 * StartingNextPage has no poses: it raises StartNextPage and then StartCrossFade, then leads back
 * into Pulsing. The Mother Brain set carries IntroMotherBrainCue so its beats can raise cues,
 * while the explosion set uses NoAnimationCue and is written with the local Show and Hide
 * shorthands.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Source-faithful Mother Brain and explosion animations.
/// </summary>
internal static partial class IntroMotherBrainAnimations
{
    /// <summary>
    /// Pulsing holds low/middle/high/middle indefinitely; the next-page animation
    /// raises the next-page and cross-fade cues, then returns to pulsing.
    /// </summary>
    internal static CinematicAnimations<IntroMotherBrainAnimation, CinematicSpritePose,
            IntroMotherBrainCue>
        MotherBrain { get; } = new(
            new Dictionary<IntroMotherBrainAnimation,
                IHidingAnimationBeat<CinematicSpritePose, IntroMotherBrainCue>[]>
            {
                [IntroMotherBrainAnimation.Pulsing] = new IHidingAnimationBeat<CinematicSpritePose,
                    IntroMotherBrainCue>[] {
                    CinematicBeats<CinematicSpritePose, IntroMotherBrainCue>.Show(
                        CinematicSpritePose.MotherBrainPulseLow, 16),
                    CinematicBeats<CinematicSpritePose, IntroMotherBrainCue>.Show(
                        CinematicSpritePose.MotherBrainPulseMiddle, 16),
                    CinematicBeats<CinematicSpritePose, IntroMotherBrainCue>.Show(
                        CinematicSpritePose.MotherBrainPulseHigh, 16),
                    CinematicBeats<CinematicSpritePose, IntroMotherBrainCue>.Show(
                        CinematicSpritePose.MotherBrainPulseMiddle, 16),
                },
                [IntroMotherBrainAnimation.StartingNextPage] = new IHidingAnimationBeat<CinematicSpritePose,
                    IntroMotherBrainCue>[] {
                    CinematicBeats<CinematicSpritePose, IntroMotherBrainCue>.Raise(IntroMotherBrainCue.StartNextPage),
                    CinematicBeats<CinematicSpritePose, IntroMotherBrainCue>.Raise(IntroMotherBrainCue.StartCrossFade),
                },
            },
            static plays => new Dictionary<IntroMotherBrainAnimation, Animation<IntroMotherBrainAnimation>> {
                [IntroMotherBrainAnimation.Pulsing] = plays.Looping(IntroMotherBrainAnimation.Pulsing),
                [IntroMotherBrainAnimation.StartingNextPage] = plays.LeadingInto(
                    IntroMotherBrainAnimation.StartingNextPage, IntroMotherBrainAnimation.Pulsing),
            });

    /// <summary>
    /// Shorthand for a visible beat with the cue type fixed to NoAnimationCue, so the explosion
    /// tables need no generic arguments. The Mother Brain table cannot use it because its beats
    /// carry IntroMotherBrainCue. Six big poses of 6 plus the 16 gap make one big loop last 52, and
    /// six small poses of 3 plus 16 make one small loop last 34.
    /// </summary>
    private static AnimationBeat<CinematicSpritePose, NoAnimationCue> Show(
        CinematicSpritePose pose, int duration) =>
        CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(pose, duration);

    /// <summary>
    /// Shorthand for a beat that shows nothing for the given duration; each explosion loop ends
    /// with Hide(16), leaving a blank gap before the blast repeats.
    /// </summary>
    private static AnimationHiddenBeat<CinematicSpritePose, NoAnimationCue> Hide(int duration) =>
        CinematicBeats<CinematicSpritePose, NoAnimationCue>.Hide(duration);

    /// <summary>
    /// Big and small six-pose blasts, each followed by a hidden gap, looping.
    /// </summary>
    internal static CinematicAnimations<IntroMotherBrainExplosionAnimation, CinematicSpritePose, NoAnimationCue> Explosions { get; } =
        new(new Dictionary<IntroMotherBrainExplosionAnimation, IHidingAnimationBeat<CinematicSpritePose, NoAnimationCue>[]> {
            [IntroMotherBrainExplosionAnimation.Big] = [
                Show(CinematicSpritePose.BigExplosionSpark, 6), Show(CinematicSpritePose.BigExplosionFlare, 6),
                Show(CinematicSpritePose.BigExplosionFireball, 6), Show(CinematicSpritePose.BigExplosionBursting, 6),
                Show(CinematicSpritePose.BigExplosionSpikedRing, 6),
                Show(CinematicSpritePose.BigExplosionScatteredSmoke, 6), Hide(16),
            ],
            [IntroMotherBrainExplosionAnimation.Small] = [
                Show(CinematicSpritePose.SmallExplosionSpark, 3), Show(CinematicSpritePose.SmallExplosionFlare, 3),
                Show(CinematicSpritePose.SmallExplosionFireball, 3), Show(CinematicSpritePose.SmallExplosionHollowing, 3),
                Show(CinematicSpritePose.SmallExplosionRing, 3),
                Show(CinematicSpritePose.SmallExplosionFadingRing, 3), Hide(16),
            ],
        }, static plays => new Dictionary<IntroMotherBrainExplosionAnimation, Animation<IntroMotherBrainExplosionAnimation>> {
            [IntroMotherBrainExplosionAnimation.Big] = plays.Looping(IntroMotherBrainExplosionAnimation.Big),
            [IntroMotherBrainExplosionAnimation.Small] = plays.Looping(IntroMotherBrainExplosionAnimation.Small),
        });
}
