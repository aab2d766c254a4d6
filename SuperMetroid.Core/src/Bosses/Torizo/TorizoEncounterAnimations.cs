/*
 * Maps each Torizo body segment to an ordered array of animation beats: cues that set the phase,
 * lock or unlock the animation, or signal effects, mixed with waits and frame or artwork displays.
 * Callers look up a segment in Segments and get its beats in the order listed. The Bomb Torizo
 * damage segments wrap their work in an Idle phase and LockAnimation, then return to Active and
 * UnlockAnimation. Other locks span several segments: BombTorizoDormant locks and
 * BombTorizoFightStart unlocks, and Stunned locks while StunnedRecovery unlocks. The death
 * sequence is split across five Dying segments, from the lock through explosions, flickering and
 * fade to FinishDeath.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

internal static partial class TorizoEncounterAnimations
{
    /// <summary>
    /// Built once by the static initializer and keyed by segment. Entries use indexer syntax, so a
    /// repeated key silently replaces the earlier array instead of throwing as Add would. A lock
    /// cue with no matching unlock in the same segment, as in Dying, Stunned and BombTorizoDormant,
    /// relies on a later segment to send UnlockAnimation. Only BombTorizoGutBlowingUp ends with
    /// ResumeInterrupted. BombTorizoFaceBlowingUp ends with a Turn cue that switches to the
    /// faceless turning animations. In DyingFlickering the spreads expand to 6 + 6 + 4 + 4 beats
    /// plus the final colour-fade cue, 21 beats with waits totalling 1+2+2 twice plus 2+2 twice,
    /// which is 18.
    /// </summary>
    internal static Dictionary<TorizoBodySegment, AnimationBeat<EnemyFrameId, TorizoCue>[]> Segments { get; } = new()
    {
        [TorizoBodySegment.BombTorizoGutBlowingUp] =
        [
            TorizoAnimationSteps.Cue(new TorizoCue.SetPhase(TorizoPhase.Idle)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.LockAnimation)),
            TorizoAnimationSteps.Cue(new TorizoCue.LowHealthExplosions(BombTorizoExplosionSite.Gut)), // Start sfx and explosions
            TorizoAnimationSteps.Wait(40),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.BlowUpGut)),
            TorizoAnimationSteps.ShowArtwork(TorizoArtworkLook.GutBlownUp),
            TorizoAnimationSteps.Cue(new TorizoCue.SetPhase(TorizoPhase.Active)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.UnlockAnimation)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.ResumeInterrupted))
        ],
        [TorizoBodySegment.BombTorizoFaceBlowingUp] =
        [
            TorizoAnimationSteps.Cue(new TorizoCue.SetPhase(TorizoPhase.Idle)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.LockAnimation)),
            TorizoAnimationSteps.Cue(new TorizoCue.LowHealthExplosions(BombTorizoExplosionSite.Face)),
            TorizoAnimationSteps.Wait(40),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.MarkFaceBlownUp)),
            TorizoAnimationSteps.ShowArtwork(TorizoArtworkLook.FaceHalfBlownAway),
            TorizoAnimationSteps.Wait(1),
            TorizoAnimationSteps.ShowArtwork(TorizoArtworkLook.FaceBlownUp),
            TorizoAnimationSteps.Cue(new TorizoCue.SetPhase(TorizoPhase.Active)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.UnlockAnimation)),
            TorizoAnimationSteps.Cue(new TorizoCue.Turn(TorizoAnimation.FacelessTurningLeft, TorizoAnimation.FacelessTurningRight))
        ],
        [TorizoBodySegment.Dying] =
        [
            TorizoAnimationSteps.Cue(new TorizoCue.SetPhase(TorizoPhase.Idle)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.LockAnimation))
        ],
        [TorizoBodySegment.DyingExplosions] =
        [
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.SpawnDeathExplosion)),
            TorizoAnimationSteps.Wait(7)
        ],
        [TorizoBodySegment.DyingFadeToBlack] =
        [
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.FadeToBlack))
        ],
        [TorizoBodySegment.DyingFlickering] =
        [
            .. ExplodingAndFlickering,
            .. ExplodingAndFlickering,
            .. Flickering,
            .. Flickering,
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.AdvanceColourFade))
        ],
        [TorizoBodySegment.DyingFinish] =
        [
            TorizoAnimationSteps.Wait(64),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.FinishDeath))
        ],

        // UNSEATING STEPS
        [TorizoBodySegment.BombTorizoDormant] =
        [
            TorizoAnimationSteps.Cue(new TorizoCue.Stepped(HorizontalDirection.Left, HorizontalDirection.Right)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.LockAnimation)),
            TorizoAnimationSteps.Show(EnemyFrameId.BombTorizoDormant, 1),
            TorizoAnimationSteps.Cue(new TorizoCue.SetPhase(TorizoPhase.WaitForHandTrigger))
        ],
        [TorizoBodySegment.SeatedEyesLightingUp] =
        [
            TorizoAnimationSteps.Cue(new TorizoCue.SetPhase(TorizoPhase.Falling)),
            .. TorizoAnimationSteps.SeatedEyesLightingUp
        ],
        [TorizoBodySegment.SeatedEyesLightingAgain] =
        [
            TorizoAnimationSteps.Show(TorizoSide.Left.Seated, 4), TorizoAnimationSteps.ShowArtwork(TorizoArtworkLook.EyesDarkAgain),
            TorizoAnimationSteps.Show(TorizoSide.Left.Seated, 4), TorizoAnimationSteps.ShowArtwork(TorizoArtworkLook.EyesGlowingFaintlyAgain),
            TorizoAnimationSteps.Show(TorizoSide.Left.Seated, 4), TorizoAnimationSteps.ShowArtwork(TorizoArtworkLook.EyesGlowingBrightlyAgain),
            TorizoAnimationSteps.Show(TorizoSide.Left.Seated, 4), TorizoAnimationSteps.ShowArtwork(TorizoArtworkLook.EyesGlowingFullyAgain),
        ],
        [TorizoBodySegment.StandingUp] =
        [
            .. TorizoAnimationSteps.StandingUp(TorizoSide.Left, 48, 16, 8, 8, 8, 8),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.FadeToNormalColors))
        ],
        [TorizoBodySegment.StandingColourFade] =
        [
            TorizoAnimationSteps.Show(TorizoSide.Left.UprightWideStance, 4), TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.AdvanceColourFade))
        ],
        [TorizoBodySegment.BombTorizoFightStart] =
        [
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.UnlockAnimation)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.StartBombTorizoFight)),
            TorizoAnimationSteps.Show(TorizoSide.Left.UprightWideStance, 16)
        ],

        [TorizoBodySegment.Stunned] =
        [
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.StartStanding)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.LockAnimation)),
            TorizoAnimationSteps.Wait(24) // wait for the stunned eyes sequence to complete before allowing actions so they don't interpret stunned eye changes as future manual changes
        ],
        [TorizoBodySegment.StunnedEyesLightingAgain] =
        [
            TorizoAnimationSteps.Wait(3), TorizoAnimationSteps.ShowArtwork(TorizoArtworkLook.StunnedEyesDark),
            TorizoAnimationSteps.Wait(3), TorizoAnimationSteps.ShowArtwork(TorizoArtworkLook.StunnedEyesGlowingFaintly),
            TorizoAnimationSteps.Wait(3), TorizoAnimationSteps.ShowArtwork(TorizoArtworkLook.StunnedEyesGlowingBrightly),
            TorizoAnimationSteps.Wait(3), TorizoAnimationSteps.ShowArtwork(TorizoArtworkLook.StunnedEyesGlowingFully),
        ],
        [TorizoBodySegment.StunnedRecovery] =
        [
            TorizoAnimationSteps.Wait(16),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.UnlockAnimation)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.UnmarkStunned)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.StartWalking)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.ResumeWalk))
        ],
    };

    /// <summary>
    /// Expression-bodied, so each access builds a new array. Because it is a getter and not a field
    /// initializer, it already has a value when the Segments initializer above reads it. A static
    /// field declared below Segments would still be null at that point. It holds 6 beats: one death
    /// explosion, a wait of 1, then one Flickering cycle, for 5 wait units in all.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] ExplodingAndFlickering =>
    [
        TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.SpawnDeathExplosion)),
        TorizoAnimationSteps.Wait(1),
        .. Flickering
    ];

    /// <summary>
    /// One visible/invisible cycle of 4 beats with a wait of 2 after each visibility cue, 4 wait
    /// units per cycle. Spread directly into DyingFlickering and also into ExplodingAndFlickering,
    /// so DyingFlickering runs four cycles in all. Only the first two of them are preceded by an
    /// explosion.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] Flickering =>
    [
        TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.MakeVisible)),
        TorizoAnimationSteps.Wait(2),
        TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.MakeInvisible)),
        TorizoAnimationSteps.Wait(2)
    ];
}
