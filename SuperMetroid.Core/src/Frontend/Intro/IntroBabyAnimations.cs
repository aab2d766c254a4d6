/*
 * Holds the Baby's intro animations as two tables: one whose beats raise discovery cues, and one
 * whose beats raise laboratory cues. Each table is built from two parts. The first is a dictionary
 * of clips, which are lists of timed poses and cues. The second is a function that composes those
 * clips by key into the animations the intro plays. Some clips have no composed entry of their own
 * and are reached only as parts of another animation: EggResting, EggRocking and the page-turning
 * pulses. The two private pulse helpers supply beats that several laboratory clips share.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// The animations of the Baby in the intro: the egg's discovery and hatching, and the Baby's
/// pulses in the research laboratory.
/// </summary>
internal static partial class IntroBabyAnimations
{
    /// <summary>
    /// The egg, its hatching and the confused Baby. The hatching rests, rocks four times and then
    /// cracks open, raising the shell-pieces cue and, once the remnant has settled, the next-page
    /// and egg-deletion cues before it holds its last pose.
    /// </summary>
    internal static CinematicAnimations<IntroBabyAnimation, CinematicSpritePose, IntroDiscoveryCue> Discovery
    {
        // The hatching runs in the units Show takes. It rests for 32, then rocks four times at 20
        // each for 80, then plays the 520-unit hatching clip. That clip has six 10-unit opening
        // poses, 80 hatched, six 10-unit remnant poses and 320 settled. SpawnShellPieces fires 140
        // units into that clip, or 252 from the start. StartNextPage and then
        // DeleteEggAfterCrossFade fire together at 632, and the closing Hold keeps the settled
        // remnant on screen. The confused Baby cycles stretched, round, squashed and round again
        // over 40 units, so the round pose shows twice per loop.
        get;
    } = new(
        new Dictionary<IntroBabyAnimation, AnimationBeat<CinematicSpritePose, IntroDiscoveryCue>[]>
        {
            [IntroBabyAnimation.Egg] = [CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Hold(CinematicSpritePose.EggIntact)],
            [IntroBabyAnimation.EggResting] = [CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggIntact, 32)],
            [IntroBabyAnimation.EggRocking] =
            [
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggIntact, 5),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggRockingLeft, 5),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggIntact, 5),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggRockingRight, 5),
            ],
            [IntroBabyAnimation.EggHatching] =
            [
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggIntact, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggCrackingUpperLeft, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggCrackingTop, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggCrackingLeft, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggCrackingUpperRight, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggCrackingRight, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggHatched, 80),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Raise(IntroDiscoveryCue.SpawnShellPieces),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggRemnantDomeSagging, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggRemnantDomeFalling, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggRemnantDomeCrumbling, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggRemnantRibsBared, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggRemnantRibsShifting, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggRemnantRibsSettling, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.EggRemnantSettled, 320),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Raise(IntroDiscoveryCue.StartNextPage),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Raise(IntroDiscoveryCue.DeleteEggAfterCrossFade),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Hold(CinematicSpritePose.EggRemnantSettled),
            ],
            [IntroBabyAnimation.ConfusedBaby] =
            [
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.ConfusedBabyStretched, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.ConfusedBabyRound, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.ConfusedBabySquashed, 10),
                CinematicBeats<CinematicSpritePose, IntroDiscoveryCue>.Show(CinematicSpritePose.ConfusedBabyRound, 10),
            ],
        },
        plays => new Dictionary<IntroBabyAnimation, Animation<IntroBabyAnimation>>
        {
            [IntroBabyAnimation.Egg] = plays.Still(IntroBabyAnimation.Egg),
            [IntroBabyAnimation.EggHatching] = new Animation<IntroBabyAnimation>(
                [
                    plays.Whole(IntroBabyAnimation.EggResting),
                    plays.Repeated(IntroBabyAnimation.EggRocking, 4),
                    plays.Whole(IntroBabyAnimation.EggHatching),
                ],
                AnimationEnd.Holds),
            [IntroBabyAnimation.ConfusedBaby] = plays.Looping(IntroBabyAnimation.ConfusedBaby),
        });

    /// <summary>
    /// The delivered and examined Baby's pulses in the research laboratory. Each pulse repeats ten
    /// times, then its page-turning clip raises the next page as it starts and pulses once more
    /// before the pulse carries on.
    /// </summary>
    internal static CinematicAnimations<IntroBabyAnimation, CinematicSpritePose, IntroLaboratoryCue> Laboratory
    {
        // Each pulse lasts 40 units, so ten repeats take 400. The page-turning clip then raises
        // StartNextPage at 400, before its own first pose, and its extra pulse runs to 440. After
        // that, LeadingInto passes on to the plain pulse. The page-turning keys appear only in the
        // clip table, so the cue can fire only through this lead-in. The delivered and examined
        // Baby share this shape and differ only in their poses.
        get;
    } = new(
        new Dictionary<IntroBabyAnimation, AnimationBeat<CinematicSpritePose, IntroLaboratoryCue>[]>
        {
            [IntroBabyAnimation.DeliveredBaby] = DeliveredBabyPulse(),
            [IntroBabyAnimation.DeliveredBabyTurningPage] =
            [
                CinematicBeats<CinematicSpritePose, IntroLaboratoryCue>.Raise(IntroLaboratoryCue.StartNextPage),
                .. DeliveredBabyPulse(),
            ],
            [IntroBabyAnimation.ExaminedBaby] = ExaminedBabyPulse(),
            [IntroBabyAnimation.ExaminedBabyTurningPage] =
            [
                CinematicBeats<CinematicSpritePose, IntroLaboratoryCue>.Raise(IntroLaboratoryCue.StartNextPage),
                .. ExaminedBabyPulse(),
            ],
        },
        plays => new Dictionary<IntroBabyAnimation, Animation<IntroBabyAnimation>>
        {
            [IntroBabyAnimation.DeliveredBaby] = Animation<IntroBabyAnimation>.LeadingInto(
                [plays.Repeated(IntroBabyAnimation.DeliveredBaby, 10), plays.Whole(IntroBabyAnimation.DeliveredBabyTurningPage)],
                [plays.Whole(IntroBabyAnimation.DeliveredBaby)]),
            [IntroBabyAnimation.ExaminedBaby] = Animation<IntroBabyAnimation>.LeadingInto(
                [plays.Repeated(IntroBabyAnimation.ExaminedBaby, 10), plays.Whole(IntroBabyAnimation.ExaminedBabyTurningPage)],
                [plays.Whole(IntroBabyAnimation.ExaminedBaby)]),
        });

    /// <summary>
    /// Builds a new array on each call, so the plain clip and the page-turning clip, which spreads
    /// these beats after its cue, each hold their own copy. The pose climbs low, middle, high and
    /// back to middle, 10 units each.
    /// </summary>
    private static AnimationBeat<CinematicSpritePose, IntroLaboratoryCue>[] DeliveredBabyPulse() =>
    [
        CinematicBeats<CinematicSpritePose, IntroLaboratoryCue>.Show(CinematicSpritePose.DeliveredBabyPulseLow, 10),
        CinematicBeats<CinematicSpritePose, IntroLaboratoryCue>.Show(CinematicSpritePose.DeliveredBabyPulseMiddle, 10),
        CinematicBeats<CinematicSpritePose, IntroLaboratoryCue>.Show(CinematicSpritePose.DeliveredBabyPulseHigh, 10),
        CinematicBeats<CinematicSpritePose, IntroLaboratoryCue>.Show(CinematicSpritePose.DeliveredBabyPulseMiddle, 10),
    ];

    /// <summary>
    /// Follows the delivered pulse's shape with four 10-unit beats: wide, narrowing, narrow and
    /// narrowing again. One pulse therefore lasts 40 units, and the page cue in the examined clip
    /// lands at 400.
    /// </summary>
    private static AnimationBeat<CinematicSpritePose, IntroLaboratoryCue>[] ExaminedBabyPulse() =>
    [
        CinematicBeats<CinematicSpritePose, IntroLaboratoryCue>.Show(CinematicSpritePose.ExaminedBabyWide, 10),
        CinematicBeats<CinematicSpritePose, IntroLaboratoryCue>.Show(CinematicSpritePose.ExaminedBabyNarrowing, 10),
        CinematicBeats<CinematicSpritePose, IntroLaboratoryCue>.Show(CinematicSpritePose.ExaminedBabyNarrow, 10),
        CinematicBeats<CinematicSpritePose, IntroLaboratoryCue>.Show(CinematicSpritePose.ExaminedBabyNarrowing, 10),
    ];
}
