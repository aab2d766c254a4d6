/*
 * Describes Yapping Maw jaw animations as data. Bite, SideCooldown and Chewing build arrays of
 * beats: Show adds a frame held for a duration, and Cue adds an event carrying a YappingMawCue.
 * Segments collects one beat array per segment, and StartingAt joins those segments into
 * animations. Each attack loops its own bite, while each cooldown plays once and then leads into
 * the chewing of its vertical side. StartingWith reads StartingAt through the dictionary indexer,
 * so ChewingUp and ChewingDown, which have no entry, throw KeyNotFoundException.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.YappingMaws;

/// <summary>The animation segments of a Yapping Maw: attacks in each direction, cooldowns and chewing.</summary>
internal enum YappingMawSegment
{
    /// <summary>
    /// The attack directions run clockwise from Up. Each maps to a Bite built from its own facing
    /// frames and to an animation that loops that one bite.
    /// </summary>
    AttackingUp,
    AttackingUpRight,
    AttackingRight,
    AttackingDownRight,
    AttackingDown,
    AttackingDownLeft,
    AttackingLeft,
    AttackingUpLeft,
    /// <summary>
    /// The remaining members group by vertical side, up then down, each as right diagonal cooldown,
    /// vertical cooldown, chewing, then left diagonal cooldown. The chewing segments have beats but
    /// no StartingAt key, so they play only as the tail of a cooldown animation.
    /// </summary>
    CooldownUpRight,
    CooldownUp,
    ChewingUp,
    CooldownUpLeft,
    CooldownDownRight,
    CooldownDown,
    ChewingDown,
    CooldownDownLeft,
}

/// <summary>Yapping Maw jaw animations: each attack segment gapes the jaws, bites, then shuts. StartingAt gives each segment an animation.</summary>
[StateGraph]
internal static partial class YappingMawAnimations
{
    /// <summary>
    /// These durations are shared by Bite and Chewing, which run the same frames in a different
    /// order. Both total 5 + 3 + 80 + 3 = 91 units of shown frames per pass, and cue beats add
    /// nothing to that total.
    /// </summary>
    private const int OpenDuration = 5;
    /// <summary>
    /// Each bite and each chew uses ClosingDuration twice, once on either side of its long hold.
    /// Changing it changes both totals by twice the difference.
    /// </summary>
    private const int ClosingDuration = 3;
    /// <summary>
    /// Holds the shut jaws, far longer than any other beat. SideCooldown does not use it and shows
    /// the shut frame for a fixed 4 instead.
    /// </summary>
    private const int ShutDuration = 80;

    /// <summary>Wide open, closing, the bite sound, shut, then closing again.</summary>
    private static AnimationBeat<EnemyFrameId, YappingMawCue>[] Bite(EnemyFrameId jawsWide, EnemyFrameId jawsClosing, EnemyFrameId jawsShut) => [
        Show(jawsWide, OpenDuration),
        Show(jawsClosing, ClosingDuration),
        Cue(new YappingMawCue.Signal(YappingMawCueKind.PlayBiteSound)),
        Show(jawsShut, ShutDuration),
        Show(jawsClosing, ClosingDuration),
    ];

    /// <summary>A diagonal segment's cooldown: Samus is held at the aim's offset, then the jaws show shut.</summary>
    private static AnimationBeat<EnemyFrameId, YappingMawCue>[] SideCooldown(YappingMawAim aim, EnemyFrameId jawsShut) => [
        Cue(new YappingMawCue.HoldSamus(aim)),
        Show(jawsShut, 4),
    ];

    /// <summary>Chewing: shut, closing, wide open, closing again, then the bite sound.</summary>
    private static AnimationBeat<EnemyFrameId, YappingMawCue>[] Chewing(EnemyFrameId jawsShut, EnemyFrameId jawsClosing, EnemyFrameId jawsWide) => [
        Show(jawsShut, ShutDuration),
        Show(jawsClosing, ClosingDuration),
        Show(jawsWide, OpenDuration),
        Show(jawsClosing, ClosingDuration),
        Cue(new YappingMawCue.Signal(YappingMawCueKind.PlayBiteSound)),
    ];

    /// <summary>
    /// Frame beats carry a frame and how long it stays up.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, YappingMawCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, YappingMawCue>.Frame(frame, duration);

    /// <summary>
    /// Event beats take no duration. Their place in the beat array alone decides when the cue fires
    /// relative to the frames around it. For example, Bite plays the bite sound after the closing
    /// frame and before the shut frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, YappingMawCue> Cue(YappingMawCue cue) =>
        new AnimationBeat<EnemyFrameId, YappingMawCue>.Event(cue);

    /// <summary>
    /// Static properties initialise in text order, so Segments must stay above StartingAt, whose
    /// entries call Segments.Whole. If it were moved below, that call would run on null and type
    /// initialisation would throw. CooldownUp and CooldownDown hold only a HoldSamus cue and no
    /// frame, so they add no display time when a diagonal cooldown passes through them before
    /// chewing.
    /// </summary>
    internal static AnimationSegments<YappingMawSegment, EnemyFrameId, YappingMawCue> Segments { get; } = new(new Dictionary<YappingMawSegment, AnimationBeat<EnemyFrameId, YappingMawCue>[]>
    {
        [YappingMawSegment.AttackingUp] = Bite(EnemyFrameId.YappingMawFacingUpJawsWide, EnemyFrameId.YappingMawFacingUpJawsClosing, EnemyFrameId.YappingMawFacingUpJawsShut),
        [YappingMawSegment.AttackingUpRight] = Bite(EnemyFrameId.YappingMawFacingUpRightJawsWide, EnemyFrameId.YappingMawFacingUpRightJawsClosing, EnemyFrameId.YappingMawFacingUpRightJawsShut),
        [YappingMawSegment.AttackingRight] = Bite(EnemyFrameId.YappingMawFacingRightJawsWide, EnemyFrameId.YappingMawFacingRightJawsClosing, EnemyFrameId.YappingMawFacingRightJawsShut),
        [YappingMawSegment.AttackingDownRight] = Bite(EnemyFrameId.YappingMawFacingDownRightJawsWide, EnemyFrameId.YappingMawFacingDownRightJawsClosing, EnemyFrameId.YappingMawFacingDownRightJawsShut),
        [YappingMawSegment.AttackingDown] = Bite(EnemyFrameId.YappingMawFacingDownJawsWide, EnemyFrameId.YappingMawFacingDownJawsClosing, EnemyFrameId.YappingMawFacingDownJawsShut),
        [YappingMawSegment.AttackingDownLeft] = Bite(EnemyFrameId.YappingMawFacingDownLeftJawsWide, EnemyFrameId.YappingMawFacingDownLeftJawsClosing, EnemyFrameId.YappingMawFacingDownLeftJawsShut),
        [YappingMawSegment.AttackingLeft] = Bite(EnemyFrameId.YappingMawFacingLeftJawsWide, EnemyFrameId.YappingMawFacingLeftJawsClosing, EnemyFrameId.YappingMawFacingLeftJawsShut),
        [YappingMawSegment.AttackingUpLeft] = Bite(EnemyFrameId.YappingMawFacingUpLeftJawsWide, EnemyFrameId.YappingMawFacingUpLeftJawsClosing, EnemyFrameId.YappingMawFacingUpLeftJawsShut),
        [YappingMawSegment.CooldownUpRight] = SideCooldown(YappingMawAim.UpRight, EnemyFrameId.YappingMawFacingUpRightJawsShut),
        [YappingMawSegment.CooldownUp] = [Cue(new YappingMawCue.HoldSamus(YappingMawAim.Up))],
        [YappingMawSegment.ChewingUp] = Chewing(EnemyFrameId.YappingMawFacingUpJawsShut, EnemyFrameId.YappingMawFacingUpJawsClosing, EnemyFrameId.YappingMawFacingUpJawsWide),
        [YappingMawSegment.CooldownUpLeft] = SideCooldown(YappingMawAim.UpLeft, EnemyFrameId.YappingMawFacingUpLeftJawsShut),
        [YappingMawSegment.CooldownDownRight] = SideCooldown(YappingMawAim.DownRight, EnemyFrameId.YappingMawFacingDownRightJawsShut),
        [YappingMawSegment.CooldownDown] = [Cue(new YappingMawCue.HoldSamus(YappingMawAim.Down))],
        [YappingMawSegment.ChewingDown] = Chewing(EnemyFrameId.YappingMawFacingDownJawsShut, EnemyFrameId.YappingMawFacingDownJawsClosing, EnemyFrameId.YappingMawFacingDownJawsWide),
        [YappingMawSegment.CooldownDownLeft] = SideCooldown(YappingMawAim.DownLeft, EnemyFrameId.YappingMawFacingDownLeftJawsShut),
    });

    /// <summary>The animation each segment starts. Attack segments loop; each cooldown leads into chewing, the diagonal ones passing through the vertical cooldown of their side.</summary>
    internal static Dictionary<YappingMawSegment, Animation<YappingMawSegment>> StartingAt { get; } = new()
    {
        [YappingMawSegment.AttackingUp] = Animation<YappingMawSegment>.Looping([Segments.Whole(YappingMawSegment.AttackingUp)]),
        [YappingMawSegment.AttackingUpRight] = Animation<YappingMawSegment>.Looping([Segments.Whole(YappingMawSegment.AttackingUpRight)]),
        [YappingMawSegment.AttackingRight] = Animation<YappingMawSegment>.Looping([Segments.Whole(YappingMawSegment.AttackingRight)]),
        [YappingMawSegment.AttackingDownRight] = Animation<YappingMawSegment>.Looping([Segments.Whole(YappingMawSegment.AttackingDownRight)]),
        [YappingMawSegment.AttackingDown] = Animation<YappingMawSegment>.Looping([Segments.Whole(YappingMawSegment.AttackingDown)]),
        [YappingMawSegment.AttackingDownLeft] = Animation<YappingMawSegment>.Looping([Segments.Whole(YappingMawSegment.AttackingDownLeft)]),
        [YappingMawSegment.AttackingLeft] = Animation<YappingMawSegment>.Looping([Segments.Whole(YappingMawSegment.AttackingLeft)]),
        [YappingMawSegment.AttackingUpLeft] = Animation<YappingMawSegment>.Looping([Segments.Whole(YappingMawSegment.AttackingUpLeft)]),
        [YappingMawSegment.CooldownUpRight] = Animation<YappingMawSegment>.LeadingInto(
            [Segments.Whole(YappingMawSegment.CooldownUpRight), Segments.Whole(YappingMawSegment.CooldownUp)], [Segments.Whole(YappingMawSegment.ChewingUp)]),
        [YappingMawSegment.CooldownUp] = Animation<YappingMawSegment>.LeadingInto(
            [Segments.Whole(YappingMawSegment.CooldownUp)], [Segments.Whole(YappingMawSegment.ChewingUp)]),
        [YappingMawSegment.CooldownUpLeft] = Animation<YappingMawSegment>.LeadingInto(
            [Segments.Whole(YappingMawSegment.CooldownUpLeft), Segments.Whole(YappingMawSegment.CooldownUp)], [Segments.Whole(YappingMawSegment.ChewingUp)]),
        [YappingMawSegment.CooldownDownRight] = Animation<YappingMawSegment>.LeadingInto(
            [Segments.Whole(YappingMawSegment.CooldownDownRight), Segments.Whole(YappingMawSegment.CooldownDown)], [Segments.Whole(YappingMawSegment.ChewingDown)]),
        [YappingMawSegment.CooldownDown] = Animation<YappingMawSegment>.LeadingInto(
            [Segments.Whole(YappingMawSegment.CooldownDown)], [Segments.Whole(YappingMawSegment.ChewingDown)]),
        [YappingMawSegment.CooldownDownLeft] = Animation<YappingMawSegment>.LeadingInto(
            [Segments.Whole(YappingMawSegment.CooldownDownLeft), Segments.Whole(YappingMawSegment.CooldownDown)], [Segments.Whole(YappingMawSegment.ChewingDown)]),
    };

    /// <summary>The animation this segment starts.</summary>
    internal static Animation<YappingMawSegment> StartingWith(YappingMawSegment segment) => StartingAt[segment];
}
