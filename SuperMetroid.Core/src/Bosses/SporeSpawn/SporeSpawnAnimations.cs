/*
 * Builds the flower's body animation from named segments of beats: frames shown for a duration,
 * pauses, and cues that change movement, sway, spore generation, sound or shading, or raise
 * signals. Segments holds each segment's beat list, StartingAt strings segments into whole
 * animations, played once or repeated, and StartingWith looks one up. The fight is a three-phase
 * cycle of open and stop, five pulses, then close and move, which FightCycleFrom rotates so it can
 * loop from either end. Static initialisers run in textual order, so the constants, Opening and
 * Closing must stay above Segments, and Segments above StartingAt.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

/// <summary>
/// The flower's animation scripts: the wait and descent, the fight's open, pulse and close
/// cycle, and the death sequence.
/// </summary>
internal static partial class SporeSpawnAnimations
{
    /// <summary>
    /// How long the shut flower waits in AwaitingDescent before the descending movement is
    /// selected.
    /// </summary>
    private const int DescentWait = 256;
    /// <summary>
    /// Length of the first shut sway after the fight starts, before the cycle opens for the first
    /// time.
    /// </summary>
    private const int FirstSway = 768;
    /// <summary>
    /// After closing, the flower sways this long with spore generation off, then SporingSway with
    /// it back on, for 720 in all before reopening.
    /// </summary>
    private const int ClosedSway = 512;
    private const int SporingSway = 208;
    /// <summary>
    /// Opening trims its later poses, giving 8+8+8+7+7+6+1 = 45, while Closing holds all six poses
    /// for the full 8, giving 48.
    /// </summary>
    private const int PoseDuration = 8;
    /// <summary>
    /// Each OpenPulse pass shows four poses of 8, so five repeats keep the flower open for 160
    /// after it opens.
    /// </summary>
    private const int OpenPulseRepeats = 5;
    /// <summary>
    /// Used for both DyingExplosions and Hardening, so each raises its signal ten times, with a
    /// pause of DeathBurstWait after each.
    /// </summary>
    private const int DeathBurstRepeats = 10;
    private const int DeathBurstWait = 8;
    /// <summary>
    /// Each death fade step holds the husk this long after its shade and dust cues.
    /// </summary>
    private const int FadeStepDuration = 16;

    /// <summary>
    /// Applied at fight start by the SetSway cue, together with the arena's one-step
    /// counterclockwise SwayStep.
    /// </summary>
    private static readonly SporeSpawnSwayRadius FightSwayRadius = new(64);

    /// <summary>
    /// Open is held for only 1 so the following reopen signal and idle movement come right after
    /// the flower is fully open.
    /// </summary>
    private static readonly AnimationBeat<EnemyFrameId, SporeSpawnCue>[] Opening =
    [
        Show(EnemyFrameId.SporeSpawnCracked, PoseDuration),
        Show(EnemyFrameId.SporeSpawnAjar, PoseDuration),
        Show(EnemyFrameId.SporeSpawnParting, PoseDuration),
        Show(EnemyFrameId.SporeSpawnHalfOpen, PoseDuration - 1),
        Show(EnemyFrameId.SporeSpawnWideOpening, PoseDuration - 1),
        Show(EnemyFrameId.SporeSpawnNearlyOpen, PoseDuration - 2),
        Show(EnemyFrameId.SporeSpawnOpen, 1),
    ];

    /// <summary>
    /// Shared by CloseAndMove and DeathClosing, so changing it changes both the fight and the death
    /// sequence.
    /// </summary>
    private static readonly AnimationBeat<EnemyFrameId, SporeSpawnCue>[] Closing =
    [
        Show(EnemyFrameId.SporeSpawnNearlyOpen, PoseDuration),
        Show(EnemyFrameId.SporeSpawnWideOpening, PoseDuration),
        Show(EnemyFrameId.SporeSpawnHalfOpen, PoseDuration),
        Show(EnemyFrameId.SporeSpawnParting, PoseDuration),
        Show(EnemyFrameId.SporeSpawnAjar, PoseDuration),
        Show(EnemyFrameId.SporeSpawnCracked, PoseDuration),
    ];

    /// <summary>
    /// Cues take effect at their place in each list. For example, OpenAndStop turns spores on and
    /// queues the opening sound before the first frame, and stops movement only once fully open.
    /// DeathFade expands one FadeStep for each entry of SporeSpawnDeathFadeStep.All, then requests
    /// the drops.
    /// </summary>
    internal static AnimationSegments<SporeSpawnBodySegment,
        EnemyFrameId, SporeSpawnCue> Segments { get; } = new(new Dictionary<SporeSpawnBodySegment,
            AnimationBeat<EnemyFrameId, SporeSpawnCue>[]>
        {
            [SporeSpawnBodySegment.Husk] =
            [
                Cue(new SporeSpawnCue.ShowDeathShade(SporeSpawnDeathFadeStep.Husk)),
                SelectMovement(SporeSpawnMovement.Idle),
                Show(EnemyFrameId.SporeSpawnHusk, 1),
            ],
            [SporeSpawnBodySegment.AwaitingDescent] =
            [
                Show(EnemyFrameId.SporeSpawnShut, DescentWait),
                SelectMovement(SporeSpawnMovement.Descending),
                Show(EnemyFrameId.SporeSpawnShut, 1),
            ],
            [SporeSpawnBodySegment.FightStarted] =
            [
                Cue(new SporeSpawnCue.SetSway(FightSwayRadius, SporeSpawnArenaDefinitions.SwayStep)),
                SelectMovement(SporeSpawnMovement.Moving),
                Show(EnemyFrameId.SporeSpawnShut, FirstSway),
            ],
            [SporeSpawnBodySegment.OpenAndStop] =
            [
                Cue(new SporeSpawnCue.SetSporeGeneration(true)),
                Cue(new SporeSpawnCue.QueueSound(SporeSpawnSoundDefinitions.Opening)),
                Show(EnemyFrameId.SporeSpawnShut, 1),
                .. Opening,
                Cue(new SporeSpawnCue.Signal(SporeSpawnCueKind.ReopenToHits)),
                SelectMovement(SporeSpawnMovement.Idle),
            ],
            [SporeSpawnBodySegment.OpenPulse] =
            [
                Show(EnemyFrameId.SporeSpawnOpenCoreGlowing, PoseDuration),
                Show(EnemyFrameId.SporeSpawnOpenCoreBright, PoseDuration),
                Show(EnemyFrameId.SporeSpawnOpen, PoseDuration),
                Show(EnemyFrameId.SporeSpawnOpenCoreBright, PoseDuration),
            ],
            [SporeSpawnBodySegment.CloseAndMove] =
            [
                .. Closing,
                Show(EnemyFrameId.SporeSpawnShut, 1),
                SelectMovement(SporeSpawnMovement.Moving),
                Cue(new SporeSpawnCue.SetSporeGeneration(false)),
                Cue(new SporeSpawnCue.Signal(SporeSpawnCueKind.WidenSway)),
                Show(EnemyFrameId.SporeSpawnShut, ClosedSway),
                Cue(new SporeSpawnCue.SetSporeGeneration(true)),
                Show(EnemyFrameId.SporeSpawnShut, SporingSway),
            ],
            [SporeSpawnBodySegment.Death] =
            [
                SelectMovement(SporeSpawnMovement.SetupDeath),
                Show(EnemyFrameId.SporeSpawnNearlyOpen, 1),
                SelectMovement(SporeSpawnMovement.Dying),
            ],
            [SporeSpawnBodySegment.DyingExplosions] =
            [
                Show(EnemyFrameId.SporeSpawnNearlyOpen, 1),
                Cue(new SporeSpawnCue.Signal(SporeSpawnCueKind.SpawnDyingExplosion)),
                Wait(DeathBurstWait),
            ],
            [SporeSpawnBodySegment.DeathClosing] =
            [
                .. Closing,
                Show(EnemyFrameId.SporeSpawnHusk, 1),
                Cue(new SporeSpawnCue.Signal(SporeSpawnCueKind.Harden)),
            ],
            [SporeSpawnBodySegment.Hardening] =
            [
                Cue(new SporeSpawnCue.Signal(SporeSpawnCueKind.SpawnHardeningDust)),
                Wait(DeathBurstWait),
            ],
            [SporeSpawnBodySegment.DeathFade] =
            [
                .. SporeSpawnDeathFadeStep.All.SelectMany(FadeStep),
                Cue(new SporeSpawnCue.Signal(SporeSpawnCueKind.RequestDeathDrops)),
            ],
        });

    /// <summary>
    /// Husk and AwaitingDescent hold after one pass. FightStarted plays once, then loops the cycle
    /// from OpenAndStop. Death runs its five phases and holds on the last.
    /// </summary>
    internal static Dictionary<SporeSpawnBodySegment, Animation<SporeSpawnBodySegment>> StartingAt { get; } = new()
    {
        [SporeSpawnBodySegment.Husk] = new([Segments.Whole(SporeSpawnBodySegment.Husk)],
            AnimationEnd.Holds),
        [SporeSpawnBodySegment.AwaitingDescent] = new([Segments.Whole(SporeSpawnBodySegment.AwaitingDescent)],
            AnimationEnd.Holds),
        [SporeSpawnBodySegment.FightStarted] = Animation<SporeSpawnBodySegment>.LeadingInto(
            [Segments.Whole(SporeSpawnBodySegment.FightStarted)],
            FightCycleFrom(SporeSpawnBodySegment.OpenAndStop)),
        [SporeSpawnBodySegment.OpenAndStop] = Animation<SporeSpawnBodySegment>
            .Looping(FightCycleFrom(SporeSpawnBodySegment.OpenAndStop)),
        [SporeSpawnBodySegment.CloseAndMove] = Animation<SporeSpawnBodySegment>
            .Looping(FightCycleFrom(SporeSpawnBodySegment.CloseAndMove)),
        [SporeSpawnBodySegment.Death] = new(
        [
            Segments.Whole(SporeSpawnBodySegment.Death),
            Segments.Repeated(SporeSpawnBodySegment.DyingExplosions, DeathBurstRepeats),
            Segments.Whole(SporeSpawnBodySegment.DeathClosing),
            Segments.Repeated(SporeSpawnBodySegment.Hardening, DeathBurstRepeats),
            Segments.Whole(SporeSpawnBodySegment.DeathFade),
        ], AnimationEnd.Holds),
    };

    internal static Animation<SporeSpawnBodySegment> StartingWith(SporeSpawnBodySegment segment)
    {
        // Segments without an entry, such as OpenPulse or Hardening, make the dictionary indexer
        // throw KeyNotFoundException.
        return StartingAt[segment];
    }

    /// <summary>
    /// The segment must be one of the cycle's three segments, because the index found is used to
    /// split the array.
    /// </summary>
    private static AnimationPhase<SporeSpawnBodySegment>[] FightCycleFrom(SporeSpawnBodySegment segment)
    {
        AnimationPhase<SporeSpawnBodySegment>[] cycle =
        [
            Segments.Whole(SporeSpawnBodySegment.OpenAndStop),
            Segments.Repeated(SporeSpawnBodySegment.OpenPulse, OpenPulseRepeats),
            Segments.Whole(SporeSpawnBodySegment.CloseAndMove),
        ];
        int index = Array.FindIndex(cycle, phase => phase.Segment == segment);
        // The cycle is rotated to start at the found segment. For CloseAndMove the index is 2,
        // giving CloseAndMove, OpenAndStop, five OpenPulse: the same loop order with a different
        // entry point.
        return [.. cycle[index..], .. cycle[..index]];
    }

    /// <summary>
    /// The shade cue comes before the husk frame, so each step's shade is set before the step holds
    /// for FadeStepDuration.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, SporeSpawnCue>[] FadeStep(SporeSpawnDeathFadeStep step)
    {
        return
        [
            Cue(new SporeSpawnCue.ShowDeathShade(step)),
            Cue(new SporeSpawnCue.Signal(SporeSpawnCueKind.SpawnHardeningDust)),
            Show(EnemyFrameId.SporeSpawnHusk, FadeStepDuration),
        ];
    }

    private static AnimationBeat<EnemyFrameId, SporeSpawnCue> SelectMovement(SporeSpawnMovement movement)
    {
        // Movement changes are event beats, so they happen at their exact place between frames.
        return Cue(new SporeSpawnCue.SetMovement(movement));
    }

    private static AnimationBeat<EnemyFrameId, SporeSpawnCue> Cue(SporeSpawnCue cue)
    {
        return new AnimationBeat<EnemyFrameId, SporeSpawnCue>.Event(cue);
    }

    private static AnimationBeat<EnemyFrameId, SporeSpawnCue> Wait(int duration)
    {
        return new AnimationBeat<EnemyFrameId, SporeSpawnCue>.Pause(duration);
    }

    private static AnimationBeat<EnemyFrameId, SporeSpawnCue> Show(EnemyFrameId frame, int duration)
    {
        return new AnimationBeat<EnemyFrameId, SporeSpawnCue>.Frame(frame, duration);
    }
}
