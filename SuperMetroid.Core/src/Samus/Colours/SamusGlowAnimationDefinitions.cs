using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Samus.Colours;

/// Game-rules authority: every looping and one-shot Samus glow timeline as a data table.
internal static partial class SamusGlowAnimationDefinitions
{
    /// <summary>
    /// Every per-suit row comes from this list: InSuit adds seven segments per suit,
    /// RequiredSegments expects the same seven glows per suit, and Animations adds one
    /// speed-booster lead-in and five whole-running glows per suit. With three suits that gives 21
    /// suit segments beside the 9 listed directly, 30 in all. It also gives 3 speed-booster
    /// animations and 15 suit looping ones beside the 8 other entries, 26 in all. This field and
    /// SuitGlows must stay declared above Segments and Animations. Static initializers run in
    /// textual order, so moving either below them would leave it null while those tables are built,
    /// and type initialization would fail. RequiredSegments and SuitLooping are computed
    /// properties, so their position does not matter. A suit listed twice would give two equal keys
    /// in the segment and animation tables, and ToDictionary throws on duplicate keys. A new suit
    /// must also have charge-pulse and full-body cycle shades in SamusShades, since InSuit asks for
    /// both for every suit here.
    /// </summary>
    private static readonly IReadOnlyList<SamusSuit> Suits = Ensure.EveryMemberOnce(
        [SamusSuit.Power, SamusSuit.Varia, SamusSuit.Gravity], "[S.Power, S.Varia, S.Gravity]");

    /// The glows that have one segment per suit.
    private static readonly SamusGlow[] SuitGlows =
    [
        SamusGlow.ChargedBeamPulse, SamusGlow.PseudoScrewPulse, SamusGlow.StoredShine,
        SamusGlow.ActiveShinespark, SamusGlow.ScrewAttack, SamusGlow.SpeedBoosterRising, SamusGlow.SpeedBoosterBrightest,
    ];

    /// Held shades and hold updates of every beat, one row per segment.
    internal static AnimationSegments<SamusGlowSegment, PictureShade, NoAnimationCue> Segments { get; } =
        new(new Dictionary<SamusGlowSegment, AnimationBeat<PictureShade, NoAnimationCue>[]>
        {
            [SamusGlowSegment.Of(SamusGlow.ChargedShotFlash)] = Each(DefinitionRun.Repeated(SamusShades.ChargedShotGlow, 3).ToArray(), 1),
            [SamusGlowSegment.Of(SamusGlow.HyperShotGlow)] = Each(SamusShades.HyperShot.Reverse(), 2),
            [SamusGlowSegment.Of(SamusGlow.HyperBeamCycle)] = Each(SamusShades.HyperBeamCycle, 2),
            [SamusGlowSegment.Of(SamusGlow.CrystalFlashBody)] = Each(SamusShades.CrystalFlashBody, 10),
            [SamusGlowSegment.Of(SamusGlow.CrystalFlashBubble)] = Each(SamusShades.CrystalFlashBubble, 5),
            [SamusGlowSegment.Of(SamusGlow.HyperBeamRainbow)] = Each(SamusShades.HyperBeamSuit, 1),
            [SamusGlowSegment.Of(SamusGlow.XrayVisorWidening)] = Each(SamusShades.XrayWideningVisor.SkipLast(1), 5),
            // The widening's held, brightest shade.
            [SamusGlowSegment.Of(SamusGlow.XrayVisorWidest)] = [Show(SamusShades.XrayWideningVisor[^1], 5)],
            [SamusGlowSegment.Of(SamusGlow.VisorCycle)] = Each(SamusShades.VisorCycle, 5),
        }
        .Concat(Suits.SelectMany(InSuit))
        .ToDictionary(), RequiredSegments);

    /// The segments whose graphs the disconnected-graph guard must see: every glow outside the suits, and every suit
    /// glow for all three suits.
    private static HashSet<SamusGlowSegment> RequiredSegments =>
        Enum.GetValues<SamusGlow>().Except(SuitGlows).Select(SamusGlowSegment.Of)
                 .Concat(Suits.SelectMany(suit => SuitGlows.Select(glow => SamusGlowSegment.In(glow, suit))))
                 .ToHashSet();

    /// What each suit glow shows while Samus wears the suit.
    private static IEnumerable<KeyValuePair<SamusGlowSegment, AnimationBeat<PictureShade, NoAnimationCue>[]>> InSuit(SamusSuit suit) =>
    [
        KeyValuePair.Create(SamusGlowSegment.In(SamusGlow.ChargedBeamPulse, suit),
            Each(SamusShades.ChargePulse(SamusChargeKind.ChargedBeam, suit), 1)),
        KeyValuePair.Create(SamusGlowSegment.In(SamusGlow.PseudoScrewPulse, suit),
            Each(SamusShades.ChargePulse(SamusChargeKind.PseudoScrew, suit), 1)),
        KeyValuePair.Create(SamusGlowSegment.In(SamusGlow.StoredShine, suit),
            RiseAndFall(SamusFullBodyCycleFamily.StoredShine, suit)),
        KeyValuePair.Create(SamusGlowSegment.In(SamusGlow.ActiveShinespark, suit),
            Each(SamusShades.FullBodyCycleShades(SamusFullBodyCycleFamily.ActiveShinespark, suit), 1)),
        KeyValuePair.Create(SamusGlowSegment.In(SamusGlow.ScrewAttack, suit),
            RiseAndFall(SamusFullBodyCycleFamily.ScrewAttack, suit)),
        KeyValuePair.Create(SamusGlowSegment.In(SamusGlow.SpeedBoosterRising, suit),
            // The brightest shade is held in its own segment after the rising gradient.
            Each(SamusShades.FullBodyCycleShades(SamusFullBodyCycleFamily.SpeedBooster, suit).SkipLast(1), updates: 4)),
        KeyValuePair.Create(SamusGlowSegment.In(SamusGlow.SpeedBoosterBrightest, suit),
            new[] { Show(SamusShades.FullBodyCycleShades(SamusFullBodyCycleFamily.SpeedBooster, suit)[^1], updates: 4) }),
    ];

    /// One beat holding a shade for the given updates.
    private static AnimationBeat<PictureShade, NoAnimationCue> Show(PictureShade shade, int updates) =>
        new AnimationBeat<PictureShade, NoAnimationCue>.Frame(shade, updates);

    /// One beat per shade, each held for the given updates.
    private static AnimationBeat<PictureShade, NoAnimationCue>[] Each(IEnumerable<PictureShade> shades, int updates) =>
        shades.Select(shade => Show(shade, updates)).ToArray();

    /// The family's cycle up and back down again, without repeating either end.
    private static AnimationBeat<PictureShade, NoAnimationCue>[] RiseAndFall(SamusFullBodyCycleFamily family, SamusSuit suit) =>
        Each([
            .. SamusShades.FullBodyCycleShades(family, suit),
            .. SamusShades.FullBodyCycleShades(family, suit).Reverse().Skip(1).SkipLast(1),
        ], 1);

    /// Where each looping beam's charge pulse points.
    internal static IReadOnlyDictionary<SamusChargeKind, SamusGlow> ChargePulses { get; } = new Dictionary<SamusChargeKind, SamusGlow>
    {
        [SamusChargeKind.ChargedBeam] = SamusGlow.ChargedBeamPulse,
        [SamusChargeKind.PseudoScrew] = SamusGlow.PseudoScrewPulse,
    };

    /// Every animation, looping glows and one-shot flashes alike: the shot flashes run once and stop, the widening
    /// visor and each suit's rising speed booster lead into their brightest segment, and the listed segments run whole.
    internal static IReadOnlyDictionary<SamusGlowSegment, Animation<SamusGlowSegment>> Animations { get; } =
        Segments.Starts(new Dictionary<SamusGlowSegment, Animation<SamusGlowSegment>>
        {
            [SamusGlowSegment.Of(SamusGlow.ChargedShotFlash)] = new Animation<SamusGlowSegment>(
                [Segments.Whole(SamusGlowSegment.Of(SamusGlow.ChargedShotFlash))], AnimationEnd.Stops),
            [SamusGlowSegment.Of(SamusGlow.HyperShotGlow)] = new Animation<SamusGlowSegment>(
                [Segments.Whole(SamusGlowSegment.Of(SamusGlow.HyperShotGlow))], AnimationEnd.Stops),
            [SamusGlowSegment.Of(SamusGlow.XrayVisorWidening)] = Animation<SamusGlowSegment>.LeadingInto(
                [Segments.Whole(SamusGlowSegment.Of(SamusGlow.XrayVisorWidening))],
                [Segments.Whole(SamusGlowSegment.Of(SamusGlow.XrayVisorWidest))]),
        }
        .Concat(Suits.Select(suit => KeyValuePair.Create(SamusGlowSegment.In(SamusGlow.SpeedBoosterRising, suit),
            Animation<SamusGlowSegment>.LeadingInto([Segments.Whole(SamusGlowSegment.In(SamusGlow.SpeedBoosterRising, suit))],
                [Segments.Whole(SamusGlowSegment.In(SamusGlow.SpeedBoosterBrightest, suit))]))))
            .ToDictionary(), [
            SamusGlowSegment.Of(SamusGlow.HyperBeamCycle), SamusGlowSegment.Of(SamusGlow.CrystalFlashBody),
            SamusGlowSegment.Of(SamusGlow.CrystalFlashBubble), SamusGlowSegment.Of(SamusGlow.HyperBeamRainbow),
            SamusGlowSegment.Of(SamusGlow.VisorCycle),
            .. Suits.SelectMany(suit => SuitLooping.Select(glow => SamusGlowSegment.In(glow, suit))),
        ]);

    /// The suit glows that run whole on their own.
    private static SamusGlow[] SuitLooping =>
    [
        SamusGlow.ChargedBeamPulse, SamusGlow.PseudoScrewPulse, SamusGlow.StoredShine,
        SamusGlow.ActiveShinespark, SamusGlow.ScrewAttack,
    ];
}
