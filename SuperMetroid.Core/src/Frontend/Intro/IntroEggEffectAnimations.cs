namespace SuperMetroid.Core.Frontend.Intro;

using Animation;

/// <summary>
/// The schedules the closed image's two unshaded effect routines play by themselves (<c>8159/8259</c>,
/// <c>8165/8265</c>): the <see cref="ShellPieces">broken-egg pieces</see>, and the Metroid's <see cref="Effects">extra
/// actors</see>.
/// </summary>
internal static partial class IntroEggEffectAnimations
{
    /// <summary>The broken-egg pieces, each shown in its own pose (<c>crossfade_1_1</c>).</summary>
    internal static CinematicAnimations<IntroEggShellFragment, CinematicSpritePose, NoAnimationCue> ShellPieces { get; } = new(
        new Dictionary<IntroEggShellFragment, CinematicSpritePose>
        {
            [IntroEggShellFragment.UpperLeft]  = CinematicSpritePose.EggShellUpperLeft,
            [IntroEggShellFragment.UpperRight] = CinematicSpritePose.EggShellUpperRight,
            [IntroEggShellFragment.Left]       = CinematicSpritePose.EggShellLeft,
            [IntroEggShellFragment.Centre]     = CinematicSpritePose.EggShellCentre,
            [IntroEggShellFragment.Right]      = CinematicSpritePose.EggShellRight,
            [IntroEggShellFragment.Lower]      = CinematicSpritePose.EggShellLower,
        },
        new Dictionary<IntroEggShellFragment, AnimationBeat<CinematicSpritePose, NoAnimationCue>[]>(),
        _ => new Dictionary<IntroEggShellFragment, Animation<IntroEggShellFragment>>());

    /// <summary>
    /// The Metroid's two extra effect actors (<c>slime_8159/8259</c>'s two <c>$8E..imd</c>s, <c>animation_frame_3/4/5</c>):
    /// the slime <see cref="IntroEggEffectAnimation.SlimeDrop">drop</see> it launches, landing on the
    /// <see cref="IntroEggEffectDefinitions.SlimeDropLandingY">floor</see>, and the <see
    /// cref="IntroEggEffectAnimation.SlimeImpact">splash</see> that plays and holds its puddle, stopping on it, when it
    /// lands (<c>animation_decode_23C23204</c>, <c>@0066/@006F</c>).
    /// </summary>
    internal static CinematicAnimations<IntroEggEffectAnimation, CinematicSpritePose, NoAnimationCue> Effects { get; } = new(
        new Dictionary<IntroEggEffectAnimation, CinematicSpritePose>
        {
            [IntroEggEffectAnimation.SlimeDrop] = CinematicSpritePose.SlimeMoving,
        },
        new Dictionary<IntroEggEffectAnimation, AnimationBeat<CinematicSpritePose, NoAnimationCue>[]>
        {
            [IntroEggEffectAnimation.SlimeImpact] =
            [
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(CinematicSpritePose.SlimeSplashCrown, 10),
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(CinematicSpritePose.SlimeSplashPeak, 10),
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(CinematicSpritePose.SlimeSplashSinking, 10),
                CinematicBeats<CinematicSpritePose, NoAnimationCue>.Show(CinematicSpritePose.SlimePuddle, 10),
            ],
        },
        plays => new Dictionary<IntroEggEffectAnimation, Animation<IntroEggEffectAnimation>>
        {
            [IntroEggEffectAnimation.SlimeImpact] = plays.Through(
                IntroEggEffectAnimation.SlimeImpact,
                AnimationEnd.Stops),
        });
}
