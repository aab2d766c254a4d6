/*
 * Declares the four ending logo pieces, the single cue they can raise, the crossfade step type and
 * the beat tables that drive each piece. Both S pieces hold one pose for as long as they play. The
 * circles stay hidden, then reveal themselves in stages and finish by holding their whole pose.
 * Only the upper circle raises GreyOut, once its whole pose has shown for 64. Crossfade steps come
 * from one cached list of sixteen, and each step leads to the next through Following until the
 * last.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>Independent animated logo actors assembled on the ending title slate.</summary>
internal enum EndingLogoAnimation { UpperS, LowerS, UpperCircle, LowerCircle }

/// <summary>Animation moments raised by the logo animations.</summary>
internal enum EndingLogoCue { GreyOut }

/// <summary>One crossfade step. Underlying step values are zero-based.</summary>
[StateGraph(
    RestoreOrder = StateReadOrder.RestoreFirst,
    RestoreMethodAccessibility = StateGraphAccessibility.Internal)]
public readonly partial record struct EndingLogoCrossfadeStep : IStateGraphNode
{
    /// <summary>Zero-based index among the sixteen crossfade steps.</summary>
    [StateGraph(StateReadOrder.Everything)] public int Step { get; }
    /// <summary>
    /// The constructor is private, so All creates every instance and each Step equals its own index
    /// in All, which Following relies on.
    /// </summary>
    private EndingLogoCrossfadeStep(int step) => Step = step;
    /// <summary>
    /// Built once in ascending order, so All[i].Step == i for i from 0 to 15.
    /// </summary>
    public static IReadOnlyList<EndingLogoCrossfadeStep> All { get; } =
        [.. Enumerable.Range(0, 16).Select(step => new EndingLogoCrossfadeStep(step))];
    public static EndingLogoCrossfadeStep First => All[0];
    /// <summary>
    /// For example, Step 14 gives 15 &lt; 16 and returns All[15]. Step 15 gives 16, which is not
    /// &lt; 16, so it returns null and the chain ends.
    /// </summary>
    public EndingLogoCrossfadeStep? Following => Step + 1 < All.Count ? All[Step + 1] : null;
}

/// <summary>The beats and plays of the ending logo pieces.</summary>
internal static partial class EndingLogoAnimations
{
    /// <summary>
    /// The first dictionary maps each piece to its beats and the second to how they play. UpperS
    /// and LowerS stay still on a single held pose. The circles play through their beats and hold
    /// at the end: hidden for 96, tip for 5, tip-and-blade for 5, then the whole circle. The upper
    /// circle also shows its whole pose for 64, then raises GreyOut before it holds.
    /// </summary>
    internal static CinematicAnimations<EndingLogoAnimation, CinematicSpritePose, EndingLogoCue> Logo { get; } = new(
        new Dictionary<EndingLogoAnimation, IHidingAnimationBeat<CinematicSpritePose, EndingLogoCue>[]>
        {
            [EndingLogoAnimation.UpperS] = [CinematicBeats<CinematicSpritePose, EndingLogoCue>.Hold(CinematicSpritePose.LogoSUpper)],
            [EndingLogoAnimation.LowerS] = [CinematicBeats<CinematicSpritePose, EndingLogoCue>.Hold(CinematicSpritePose.LogoSLower)],
            [EndingLogoAnimation.UpperCircle] =
            [
                CinematicBeats<CinematicSpritePose, EndingLogoCue>.Hide(96),
                CinematicBeats<CinematicSpritePose, EndingLogoCue>.Show(CinematicSpritePose.LogoRightCircleTip, 5),
                CinematicBeats<CinematicSpritePose, EndingLogoCue>.Show(CinematicSpritePose.LogoRightCircleTipAndBlade, 5),
                CinematicBeats<CinematicSpritePose, EndingLogoCue>.Show(CinematicSpritePose.LogoRightCircleWhole, 64),
                CinematicBeats<CinematicSpritePose, EndingLogoCue>.Raise(EndingLogoCue.GreyOut),
                CinematicBeats<CinematicSpritePose, EndingLogoCue>.Hold(CinematicSpritePose.LogoRightCircleWhole)
            ],
            [EndingLogoAnimation.LowerCircle] =
            [
                CinematicBeats<CinematicSpritePose, EndingLogoCue>.Hide(96),
                CinematicBeats<CinematicSpritePose, EndingLogoCue>.Show(CinematicSpritePose.LogoLeftCircleTip, 5),
                CinematicBeats<CinematicSpritePose, EndingLogoCue>.Show(CinematicSpritePose.LogoLeftCircleTipAndBlade, 5),
                CinematicBeats<CinematicSpritePose, EndingLogoCue>.Hold(CinematicSpritePose.LogoLeftCircleWhole)
            ]
        },
        plays => new Dictionary<EndingLogoAnimation, Animation<EndingLogoAnimation>>
        {
            [EndingLogoAnimation.UpperS] = plays.Still(EndingLogoAnimation.UpperS),
            [EndingLogoAnimation.LowerS] = plays.Still(EndingLogoAnimation.LowerS),
            [EndingLogoAnimation.UpperCircle] = plays.Through(EndingLogoAnimation.UpperCircle, AnimationEnd.Holds),
            [EndingLogoAnimation.LowerCircle] = plays.Through(EndingLogoAnimation.LowerCircle, AnimationEnd.Holds)
        });
}
