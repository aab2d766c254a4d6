/*
 * Builds the static tables that say how each colour effect animates. Small helpers turn frame
 * indices, durations and cues into beats, and Segments gives each named segment its beat list.
 * Animations string segments together and either play once or loop. Definitions binds every effect
 * id to a start rule, a colour set, a condition and one such animation, which Definition hands
 * out. HeatPhase.InOrder drives both the heat pulse beats and the Norfair phase events, so
 * changing the phase list changes several effects at once. Static initialisers run in the order
 * they are written, so HeatPulseLooks, Segments, the shared animations and Definitions must keep
 * that order.
 */
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Fx.ColourEffects;

internal static partial class ColourEffectAnimations
{
    /// <summary>
    /// Duration of the final beat in the power suit heat pulse, used in place of the last phase's
    /// own LookUpdates. Every earlier beat keeps its phase's value, so this constant changes only
    /// the closing hold. Building that beat indexes HeatPhase.InOrder with [^1], which throws if
    /// the phase list is empty.
    /// </summary>
    private const int PowerSuitLastHeatLookUpdates = 3;

    /// <summary>
    /// One frame beat per heat phase, in HeatPhase.InOrder order: each shows the phase's Look as
    /// its frame index for its LookUpdates. The HeatPulse segment holds this very array, and
    /// PowerSuitHeatPulse copies all but its last beat, so the two stay in step when phases change.
    /// It must sit above Segments. Moved below, it would still be null when Segments is built,
    /// SkipLast would throw on it, and the class's type initialiser would fail.
    /// </summary>
    private static readonly AnimationBeat<int, ColourEffectCue>[] HeatPulseLooks =
        HeatPhase.InOrder.Select(phase => Heat(phase, phase.LookUpdates)).ToArray();

    /// <summary>
    /// Beat lists by segment. Frame numbers count up within each list, and some lists continue
    /// another's count. The four suit-loading flickers show frames 0-1, 2-3, 4-5 and 6-7 for 3
    /// each, and SuitLoaded ends on frame 8. The landing-site segments run frame 0, then 1 to 7,
    /// then 8, then 9 to 12. Run(0, 3, 4), F(3, 60), Run(4, 12, 6) covers frames 0 to 15 with frame
    /// 3 held for 60. BeaconFlashing queues its sound between frames 5 and 6, and NorfairHeatPhases
    /// publishes each phase just before showing its look. A key written twice silently keeps the
    /// later list.
    /// </summary>
    internal static AnimationSegments<ColourEffectSegment, int, ColourEffectCue> Segments { get; } = new(
        new Dictionary<ColourEffectSegment, AnimationBeat<int, ColourEffectCue>[]>
        {
            [ColourEffectSegment.TextFade] = Run(0, 8, 3),
            [ColourEffectSegment.Flicker] = [F(0, 1), F(1, 1)],
            [ColourEffectSegment.SlowGlow] = Run(0, 8, 10),
            [ColourEffectSegment.SteadyBlink] = Run(0, 14, 4),
            [ColourEffectSegment.OldMotherBrainBackgroundLights] = Run(0, 14, 6),
            [ColourEffectSegment.GunshipGlow] = Run(0, 14, 5),
            [ColourEffectSegment.ZoomedOutZebesFade] = Run(0, 7, 8),
            [ColourEffectSegment.WideZebesExplosionForeground] = [.. Run(0, 3, 4), F(3, 60), .. Run(4, 12, 6)],
            [ColourEffectSegment.ZebesExplosionFinale] = [.. Run(0, 15, 2), .. Run(15, 30, 9)],
            [ColourEffectSegment.ZebesExplosionWhiteOut] = Run(0, 15, 14),
            [ColourEffectSegment.ZebesAfterglow] = Run(0, 6, 16),
            [ColourEffectSegment.ExplodingZebesLava] =
                [F(0, 9), F(1, 8), F(2, 7), F(3, 6), F(4, 5), F(5, 5), F(6, 6), F(7, 7), F(8, 8), F(9, 9)],
            [ColourEffectSegment.ExplodingZebesCrustFade] = Run(0, 8, 20),
            [ColourEffectSegment.ExplodingZebesGreyCloudsFade] = Run(0, 8, 14),
            [ColourEffectSegment.GunshipEmerging] = Run(0, 16, 24),
            [ColourEffectSegment.HyperBeam] = Run(0, 10, 2),
            [ColourEffectSegment.SuitLoadingOpeningFlicker] = [F(0, 3), F(1, 3)],
            [ColourEffectSegment.SuitLoadingSecondFlicker] = [F(2, 3), F(3, 3)],
            [ColourEffectSegment.SuitLoadingThirdFlicker] = [F(4, 3), F(5, 3)],
            [ColourEffectSegment.SuitLoadingLastFlicker] = [F(6, 3), F(7, 3)],
            [ColourEffectSegment.SuitLoaded] = [F(8, 1)],
            [ColourEffectSegment.PostCreditsIcon] = Run(0, 14, 1),
            [ColourEffectSegment.StatueGreyOut] = Run(0, 8, 8),
            [ColourEffectSegment.TorizoBelly] = [F(0, 10), F(1, 8), F(2, 8), F(3, 10), F(4, 8), F(5, 8)],
            [ColourEffectSegment.HeatPulse] = HeatPulseLooks,
            [ColourEffectSegment.PowerSuitHeatPulse] =
                [.. HeatPulseLooks.SkipLast(1), Heat(HeatPhase.InOrder[^1], PowerSuitLastHeatLookUpdates)],
            [ColourEffectSegment.LandingSiteCalm] = [F(0, 240)],
            [ColourEffectSegment.LandingSiteDoubleStrike] = [F(1, 2), .. Run(2, 5, 1), F(7, 2)],
            [ColourEffectSegment.LandingSiteSecondCalm] = [F(8, 240)],
            [ColourEffectSegment.LandingSiteSingleStrike] = [.. Run(9, 3, 1), F(12, 2)],
            [ColourEffectSegment.SporeDrift] = Run(0, 14, 10),
            [ColourEffectSegment.BeaconFlashing] =
                [.. Run(0, 6, 10), E(new ColourEffectCue.QueueSound(EnemySound.Beacon)), .. Run(6, 4, 10)],
            [ColourEffectSegment.NorfairHeatPhases] = HeatPhase.InOrder
                .SelectMany(phase => new[] { E(new ColourEffectCue.PublishHeatPhase(phase)), Heat(phase, phase.LookUpdates) })
                .ToArray(),
            [ColourEffectSegment.MaridiaSand] = Run(0, 4, 10),
            [ColourEffectSegment.MaridiaBackgroundWaterfalls] = Run(0, 8, 2),
            [ColourEffectSegment.TourianArkanoidBlocksGlow] = Run(0, 11, 10),
            [ColourEffectSegment.TourianEscapeRedFlashing] = Run(0, 14, 2),
            [ColourEffectSegment.OldTourianRedFlashing] = Run(0, 14, 3),
            [ColourEffectSegment.OldTourianYellowFlash] =
                [F(0, 16), F(1, 1), F(2, 1), F(3, 2), F(4, 1), F(5, 2), .. Run(6, 4, 1), F(10, 32), F(11, 2), .. Run(12, 3, 1)],
            [ColourEffectSegment.UpperCrateriaRedFlashing] =
                [F(0, 8), F(1, 7), F(2, 6), F(3, 5), F(4, 4), F(5, 3), F(6, 2), F(7, 1), F(8, 2), F(9, 3), F(10, 4), F(11, 5), F(12, 6), F(13, 7)],
            [ColourEffectSegment.EscapeLightning] =
                [F(0, 49), .. Run(1, 4, 1), F(5, 17), F(6, 1), F(7, 24), .. Run(8, 3, 1)],
        });

    /// <summary>
    /// Maps each of the three heat suits to the effect id of its pulse. Of those ids, only
    /// PowerSuitHeatPulse has its own segment, which shortens the last heat beat to
    /// PowerSuitLastHeatLookUpdates. Varia and Gravity both point at the shared HeatPulseLoop in
    /// Definitions, so they pulse identically. All three use the HeatSuitGlow colours and the
    /// BurnsSamusInHeat condition.
    /// </summary>
    internal static IdentityTable<ColourEffectHeatSuit, ColourEffectId> HeatPulses { get; } = new(
        new Dictionary<ColourEffectHeatSuit, ColourEffectId>
        {
            [ColourEffectHeatSuit.Power] = ColourEffectId.PowerSuitHeatPulse,
            [ColourEffectHeatSuit.Varia] = ColourEffectId.VariaSuitHeatPulse,
            [ColourEffectHeatSuit.Gravity] = ColourEffectId.GravitySuitHeatPulse,
        });

    /// <summary>
    /// Shared by the three suit-loading effects, whose definitions differ only in their ids. The
    /// opening flicker is repeated 36 times, the second and third 3 times each and the last 2
    /// times. The frame pairs therefore advance 0-1, 2-3, 4-5, 6-7 with fewer repeats as they go.
    /// Then SuitLoaded shows frame 8 once, and the animation stops rather than looping. It reads
    /// Segments, so it must stay below it.
    /// </summary>
    private static readonly Animation<ColourEffectSegment> SuitLoading = new(
        [
            Segments.Repeated(ColourEffectSegment.SuitLoadingOpeningFlicker, 36),
            Segments.Repeated(ColourEffectSegment.SuitLoadingSecondFlicker, 3),
            Segments.Repeated(ColourEffectSegment.SuitLoadingThirdFlicker, 3),
            Segments.Repeated(ColourEffectSegment.SuitLoadingLastFlicker, 2),
            Segments.Whole(ColourEffectSegment.SuitLoaded),
        ],
        AnimationEnd.Stops
    );

    /// <summary>
    /// One looping instance over the HeatPulse segment, shared by the green, purple and dark
    /// Norfair glows and by the Varia and Gravity suit pulses, so any change here reaches all five.
    /// Unlike the NorfairHeatPhases loop, it carries no PublishHeatPhase cues. It reads Segments
    /// and is read by Definitions, so it sits between them.
    /// </summary>
    private static readonly Animation<ColourEffectSegment> HeatPulseLoop = Looping(ColourEffectSegment.HeatPulse);

    /// <summary>
    /// The animation of an effect whose frames no file gives: it shows nothing and stops.
    /// </summary>
    private static readonly Animation<ColourEffectSegment> NoFrames = new([], AnimationEnd.Stops);

    /// <summary>
    /// Every effect id this class defines, each bound to a start rule, a colour set, a condition
    /// and an animation. Nearly all start plainly and watch nothing. The exceptions are the Torizo
    /// bellies, which end when the Torizo dies, and the Spore Spawn spores, skipped once the area
    /// mini-boss is dead and ended when it dies. The lightning restarts while Samus is high and is
    /// given 896, and the heat effects burn Samus in heat. SamusInHeat alone chooses its animation
    /// per suit and takes ColourEffectFrames.SuitHeatPulse. Entries from Closes0 on use NoFrames.
    /// The table is frozen once built, so it never changes.
    /// </summary>
    private static readonly System.Collections.Frozen.FrozenDictionary<ColourEffectId, ColourEffectDefinition> Definitions =
        new Dictionary<ColourEffectId, ColourEffectDefinition>
        {
            [ColourEffectId.FadeInSuperMetroidTitleLogo] =
                new(ColourEffectStart.Plain, ColourEffectColours.TitleLogo, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.TextFade)),
            [ColourEffectId.FadeInNintendoCopyright] =
                new(ColourEffectStart.Plain, ColourEffectColours.NintendoCopyright, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.TextFade)),
            [ColourEffectId.TitleScreenBabyMetroidTubeLight] =
                new(ColourEffectStart.Plain, ColourEffectColours.BabyMetroidTubeLight, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.SlowGlow)),
            [ColourEffectId.TitleScreenFlickeringDisplays] =
                new(ColourEffectStart.Plain, ColourEffectColours.TitleScreenDisplays, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.Flicker)),
            [ColourEffectId.CutsceneGunshipEngineFlicker] =
                new(ColourEffectStart.Plain, ColourEffectColours.CutsceneGunshipEngine, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.Flicker)),
            [ColourEffectId.CutsceneCeresNavigationLightsSprite] =
                new(ColourEffectStart.Plain, ColourEffectColours.CeresNavigationLightsSprite, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.SteadyBlink)),
            [ColourEffectId.FadeInPlanetZebesText] =
                new(ColourEffectStart.Plain, ColourEffectColours.PlanetZebesText, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.TextFade)),
            [ColourEffectId.FadeOutPlanetZebesText] =
                new(ColourEffectStart.Plain, ColourEffectColours.PlanetZebesText, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.TextFade)),
            [ColourEffectId.CutsceneCeresNavigationLightsBackground] =
                new(ColourEffectStart.Plain, ColourEffectColours.CeresNavigationLightsBackground, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.SteadyBlink)),
            [ColourEffectId.OldMotherBrainFightBackgroundLights] =
                new(ColourEffectStart.Plain, ColourEffectColours.OldMotherBrainBackgroundLights, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.OldMotherBrainBackgroundLights)),
            [ColourEffectId.GunshipGlow] =
                new(ColourEffectStart.Plain, ColourEffectColours.GunshipGlow, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.GunshipGlow)),
            [ColourEffectId.FadeOutZoomedOutExplodingZebes] =
                new(ColourEffectStart.Plain, ColourEffectColours.ZoomedOutExplodingZebes, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.ZoomedOutZebesFade)),
            [ColourEffectId.WidePartOfZebesExplosionForeground] =
                new(ColourEffectStart.Plain, ColourEffectColours.WideZebesExplosionForeground, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.WideZebesExplosionForeground)),
            [ColourEffectId.ZebesExplosionFinale] =
                new(ColourEffectStart.Plain, ColourEffectColours.ZebesExplosionFinale, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.ZebesExplosionFinale)),
            [ColourEffectId.WhiteOutSpaceDuringZebesExplosion] =
                new(ColourEffectStart.Plain, ColourEffectColours.SpaceDuringZebesExplosion, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.ZebesExplosionWhiteOut)),
            [ColourEffectId.ZebesExplosionPlanetAfterglow] =
                new(ColourEffectStart.Plain, ColourEffectColours.ZebesPlanetAfterglow, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.ZebesAfterglow)),
            [ColourEffectId.ExplodingZebesLava] =
                new(ColourEffectStart.Plain, ColourEffectColours.ExplodingZebesLava, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.ExplodingZebesLava)),
            [ColourEffectId.FadeOutExplodingZebesCrust] =
                new(ColourEffectStart.Plain, ColourEffectColours.ExplodingZebesCrust, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.ExplodingZebesCrustFade)),
            [ColourEffectId.FadeOutExplodingZebesGreyClouds] =
                new(ColourEffectStart.Plain, ColourEffectColours.ExplodingZebesGreyClouds, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.ExplodingZebesGreyCloudsFade)),
            [ColourEffectId.GunshipEmergingFromZebesExplosion] =
                new(ColourEffectStart.Plain, ColourEffectColours.GunshipEmergingFromExplosion, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.GunshipEmerging)),
            [ColourEffectId.WidePartOfZebesExplosionBackground] =
                new(ColourEffectStart.Plain, ColourEffectColours.WideZebesExplosionBackground, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.ZebesExplosionWhiteOut)),
            [ColourEffectId.HyperBeam] =
                new(ColourEffectStart.Plain, ColourEffectColours.HyperBeam, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.HyperBeam)),
            [ColourEffectId.SamusLoadingPowerSuit] =
                new(ColourEffectStart.Plain, ColourEffectColours.SamusLoadingSuit, ColourEffectCondition.WatchesNothing.Instance, SuitLoading),
            [ColourEffectId.SamusLoadingVariaSuit] =
                new(ColourEffectStart.Plain, ColourEffectColours.SamusLoadingSuit, ColourEffectCondition.WatchesNothing.Instance, SuitLoading),
            [ColourEffectId.SamusLoadingGravitySuit] =
                new(ColourEffectStart.Plain, ColourEffectColours.SamusLoadingSuit, ColourEffectCondition.WatchesNothing.Instance, SuitLoading),
            [ColourEffectId.PostCreditsSuperMetroidIcon] =
                new(ColourEffectStart.Plain, ColourEffectColours.PostCreditsSuperMetroidIcon, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.PostCreditsIcon)),
            [ColourEffectId.GreyOutTourianStatueDraygon] =
                new(ColourEffectStart.Plain, ColourEffectColours.DraygonStatue, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.StatueGreyOut)),
            [ColourEffectId.GreyOutTourianStatueKraid] =
                new(ColourEffectStart.Plain, ColourEffectColours.KraidStatue, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.StatueGreyOut)),
            [ColourEffectId.GreyOutTourianStatueRidley] =
                new(ColourEffectStart.Plain, ColourEffectColours.RidleyStatue, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.StatueGreyOut)),
            [ColourEffectId.GreyOutTourianStatuePhantoon] =
                new(ColourEffectStart.Plain, ColourEffectColours.PhantoonStatue, ColourEffectCondition.WatchesNothing.Instance,
                    Once(ColourEffectSegment.StatueGreyOut)),
            [ColourEffectId.BombTorizoBelly] =
                new(ColourEffectStart.Plain, ColourEffectColours.TorizoBelly, ColourEffectCondition.EndsWhenTorizoDies.Instance,
                    Looping(ColourEffectSegment.TorizoBelly)),
            [ColourEffectId.GoldenTorizoBelly] =
                new(ColourEffectStart.Plain, ColourEffectColours.TorizoBelly, ColourEffectCondition.EndsWhenTorizoDies.Instance,
                    Looping(ColourEffectSegment.TorizoBelly)),
            [ColourEffectId.CrateriaLightning] =
                new(ColourEffectStart.Plain, ColourEffectColours.LandingSiteLightning,
                    new ColourEffectCondition.RestartsWhileSamusIsHigh(896),
                    Animation<ColourEffectSegment>.Looping(
                    [
                        Segments.Whole(ColourEffectSegment.LandingSiteCalm),
                        Segments.Repeated(ColourEffectSegment.LandingSiteDoubleStrike, 2),
                        Segments.Whole(ColourEffectSegment.LandingSiteSecondCalm),
                        Segments.Whole(ColourEffectSegment.LandingSiteSingleStrike),
                    ]
                )),
            [ColourEffectId.WreckedShipGreenLights] =
                new(ColourEffectStart.Plain, ColourEffectColours.WreckedShipGreenLights, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.SlowGlow)),
            [ColourEffectId.BrinstarBlueBackgroundSpores] =
                new(ColourEffectStart.Plain, ColourEffectColours.BrinstarBlueSpores, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.SporeDrift)),
            [ColourEffectId.SporeSpawnBlueBackgroundSpores] =
                new(ColourEffectStart.SkippedOnceAreaMiniBossIsDead, ColourEffectColours.BrinstarBlueSpores,
                    ColourEffectCondition.EndsWhenAreaMiniBossDies.Instance,
                    Looping(ColourEffectSegment.SporeDrift)),
            [ColourEffectId.BrinstarRedBackgroundGlow] =
                new(ColourEffectStart.Plain, ColourEffectColours.BrinstarRedGlow, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.SporeDrift)),
            [ColourEffectId.BeaconFlashing] =
                new(ColourEffectStart.Plain, ColourEffectColours.Beacon, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.BeaconFlashing)),
            [ColourEffectId.NorfairForegroundAndHeatPhase] =
                new(ColourEffectStart.Plain, ColourEffectColours.NorfairHeatForeground, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.NorfairHeatPhases)),
            [ColourEffectId.NorfairGreenForegroundHeatGlow] =
                new(ColourEffectStart.Plain, ColourEffectColours.NorfairGreenForeground, ColourEffectCondition.WatchesNothing.Instance,
                    HeatPulseLoop),
            [ColourEffectId.NorfairPurpleForegroundHeatGlow] =
                new(ColourEffectStart.Plain, ColourEffectColours.NorfairPurpleForeground, ColourEffectCondition.WatchesNothing.Instance,
                    HeatPulseLoop),
            [ColourEffectId.NorfairDarkForegroundHeatGlow] =
                new(ColourEffectStart.Plain, ColourEffectColours.NorfairDarkForeground, ColourEffectCondition.WatchesNothing.Instance,
                    HeatPulseLoop),
            [ColourEffectId.MaridiaSandPits] =
                new(ColourEffectStart.Plain, ColourEffectColours.MaridiaSandPits, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.MaridiaSand)),
            [ColourEffectId.MaridiaSandFalls] =
                new(ColourEffectStart.Plain, ColourEffectColours.MaridiaSandFalls, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.MaridiaSand)),
            [ColourEffectId.MaridiaBackgroundWaterfalls] =
                new(ColourEffectStart.Plain, ColourEffectColours.MaridiaBackgroundWaterfalls, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.MaridiaBackgroundWaterfalls)),
            [ColourEffectId.TourianGlowingArkanoidBlocksAndRedOrbs] =
                new(ColourEffectStart.Plain, ColourEffectColours.TourianArkanoidBlocksAndOrbs, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.TourianArkanoidBlocksGlow)),
            [ColourEffectId.TourianShutterRedFlashing] =
                new(ColourEffectStart.Plain, ColourEffectColours.TourianShutters, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.TourianEscapeRedFlashing)),
            [ColourEffectId.TourianBackgroundRedFlashing] =
                new(ColourEffectStart.Plain, ColourEffectColours.TourianBackground, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.SteadyBlink)),
            [ColourEffectId.TourianGeneralLevelRedFlashing] =
                new(ColourEffectStart.Plain, ColourEffectColours.TourianLevel, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.TourianEscapeRedFlashing)),
            [ColourEffectId.TourianRedFlashingArkanoidBlocksAndRedOrbs] =
                new(ColourEffectStart.Plain, ColourEffectColours.TourianArkanoidBlocksAndOrbs, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.TourianEscapeRedFlashing)),
            [ColourEffectId.OldTourianRedFlashing] =
                new(ColourEffectStart.Plain, ColourEffectColours.OldTourianLevel, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.OldTourianRedFlashing)),
            [ColourEffectId.OldTourianBackgroundRailingsFlashYellow] =
                new(ColourEffectStart.Plain, ColourEffectColours.OldTourianRailings, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.OldTourianYellowFlash)),
            [ColourEffectId.OldTourianBackgroundPanelsFlashYellow] =
                new(ColourEffectStart.Plain, ColourEffectColours.OldTourianPanels, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.OldTourianYellowFlash)),
            [ColourEffectId.UpperCrateriaRedFlashing] =
                new(ColourEffectStart.Plain, ColourEffectColours.UpperCrateriaLevel, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.UpperCrateriaRedFlashing)),
            [ColourEffectId.CrateriaEscapeYellowLightning] =
                new(ColourEffectStart.Plain, ColourEffectColours.CrateriaEscapeLightning, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.EscapeLightning)),
            [ColourEffectId.ParlorEscapeSkyFlicker] =
                new(ColourEffectStart.Plain, ColourEffectColours.ParlorEscapeSky, ColourEffectCondition.WatchesNothing.Instance,
                    Looping(ColourEffectSegment.EscapeLightning)),
            [ColourEffectId.SamusInHeat] =
                new(ColourEffectStart.ChoosesHeatAnimationForSuit, ColourEffectColours.HeatSuitGlow,
                    ColourEffectCondition.BurnsSamusInHeat.Instance, ColourEffectFrames.SuitHeatPulse),
            [ColourEffectId.PowerSuitHeatPulse] =
                new(ColourEffectStart.Plain, ColourEffectColours.HeatSuitGlow, ColourEffectCondition.BurnsSamusInHeat.Instance,
                    Looping(ColourEffectSegment.PowerSuitHeatPulse)),
            [ColourEffectId.VariaSuitHeatPulse] =
                new(ColourEffectStart.Plain, ColourEffectColours.HeatSuitGlow, ColourEffectCondition.BurnsSamusInHeat.Instance, HeatPulseLoop),
            [ColourEffectId.GravitySuitHeatPulse] =
                new(ColourEffectStart.Plain, ColourEffectColours.HeatSuitGlow, ColourEffectCondition.BurnsSamusInHeat.Instance, HeatPulseLoop),
            [ColourEffectId.Closes0] =
                new(ColourEffectStart.Plain, ColourEffectColours.Fade, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.Closes1] =
                new(ColourEffectStart.Plain, ColourEffectColours.Fade, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.Closes2] =
                new(ColourEffectStart.Plain, ColourEffectColours.Fade, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.Closes3] =
                new(ColourEffectStart.Plain, ColourEffectColours.Fade, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.FillBrightnessA] =
                new(ColourEffectStart.Plain, ColourEffectColours.Fade, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.FillBrightnessB] =
                new(ColourEffectStart.Plain, ColourEffectColours.Fade, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.FinalFlash0] =
                new(ColourEffectStart.Plain, ColourEffectColours.Fade, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.FinalFlash1] =
                new(ColourEffectStart.Plain, ColourEffectColours.Fade, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.FinalFlash2] =
                new(ColourEffectStart.Plain, ColourEffectColours.Fade, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.FinalFlash3] =
                new(ColourEffectStart.Plain, ColourEffectColours.Fade, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.FinalFlash4] =
                new(ColourEffectStart.Plain, ColourEffectColours.Fade, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.FinalFlash5] =
                new(ColourEffectStart.Plain, ColourEffectColours.Fade, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.Logo] =
                new(ColourEffectStart.Plain, ColourEffectColours.TitleLogo, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.ScreenFade] =
                new(ColourEffectStart.Plain, ColourEffectColours.Fade, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.ScreenFadeTwo] =
                new(ColourEffectStart.Plain, ColourEffectColours.Fade, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.DraygonShadeStages1To3] =
                new(ColourEffectStart.Plain, ColourEffectColours.Draygon, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.DraygonShadeStages4To8] =
                new(ColourEffectStart.Plain, ColourEffectColours.Draygon, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.DraygonStagesShadeMax] =
                new(ColourEffectStart.Plain, ColourEffectColours.Draygon, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.DraygonStagesShadeMin] =
                new(ColourEffectStart.Plain, ColourEffectColours.Draygon, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.BaseSuitAnimations] =
                new(ColourEffectStart.Plain, ColourEffectColours.BaseSuit, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.GravityBaseSuitAnimations] =
                new(ColourEffectStart.Plain, ColourEffectColours.GravSuit, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.SamusShellSparkle] =
                new(ColourEffectStart.Plain, ColourEffectColours.Power, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.DecorationWave] =
                new(ColourEffectStart.Plain, ColourEffectColours.Decoration, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.SeaWave] =
                new(ColourEffectStart.Plain, ColourEffectColours.Sea, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.TourianStatueA] =
                new(ColourEffectStart.Plain, ColourEffectColours.TourianStatueA, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
            [ColourEffectId.TourianStatueB] =
                new(ColourEffectStart.Plain, ColourEffectColours.TourianStatueB, ColourEffectCondition.WatchesNothing.Instance, NoFrames),
        }.ToFrozenDictionary();

    /// <summary>
    /// Looks the id up in the frozen table. An id with no entry makes the indexer throw
    /// KeyNotFoundException rather than fall back to NoFrames. Each new ColourEffectId therefore
    /// needs its own line in Definitions, even one whose animation shows nothing.
    /// </summary>
    internal static ColourEffectDefinition Definition(ColourEffectId effect) => Definitions[effect];

    /// <summary>
    /// The frame index a heat phase shows, read straight from the phase. Heat routes every heat
    /// beat through it, so code elsewhere that maps a phase to a frame gets the same index the
    /// segments hold.
    /// </summary>
    internal static int HeatLook(HeatPhase phase) => phase.Look;

    /// <summary>
    /// One beat that shows a frame index for a duration. F(3, 60) in the wide explosion foreground
    /// holds frame 3 for 60 between two runs. Segments with uneven timing, such as the exploding
    /// lava's 9, 8, 7, 6, 5, 5, 6, 7, 8, 9, are written as F calls one by one.
    /// </summary>
    private static AnimationBeat<int, ColourEffectCue> F(int frame, int duration) =>
        new AnimationBeat<int, ColourEffectCue>.Frame(frame, duration);

    /// <summary>
    /// Enumerable.Range gives the frame indices first to first + count - 1, which Steady receives
    /// with one shared duration. For example, Run(9, 3, 1) passes frames 9, 10 and 11 with duration
    /// 1. A count of zero gives an empty frame array, and a negative count makes Range throw.
    /// Segments use it wherever a stretch of frames shares one duration, and splice it with F where
    /// a single frame is held longer.
    /// </summary>
    private static AnimationBeat<int, ColourEffectCue>[] Run(int first, int count, int duration) =>
        AnimationBeats<int, ColourEffectCue>.Steady(duration, Enumerable.Range(first, count).ToArray());

    /// <summary>
    /// A frame beat for a heat phase's look. The caller picks the duration: the phase's LookUpdates
    /// in most places, and PowerSuitLastHeatLookUpdates for the power suit's last beat.
    /// </summary>
    private static AnimationBeat<int, ColourEffectCue> Heat(HeatPhase phase, int updates) => F(HeatLook(phase), updates);

    /// <summary>
    /// A beat that carries a cue instead of a frame index. BeaconFlashing places one between frames
    /// 5 and 6 to queue the beacon sound. NorfairHeatPhases places one before each heat look to
    /// publish that phase.
    /// </summary>
    private static AnimationBeat<int, ColourEffectCue> E(ColourEffectCue cue) => new AnimationBeat<int, ColourEffectCue>.Event(cue);

    /// <summary>
    /// Wraps one whole segment in a single-entry animation that stops at its end. The text fades,
    /// explosion fades, statue grey-outs and post-credits icon use it, so they play through once
    /// instead of looping.
    /// </summary>
    private static Animation<ColourEffectSegment> Once(ColourEffectSegment segment) =>
        new([Segments.Whole(segment)], AnimationEnd.Stops);

    /// <summary>
    /// The looping counterpart of Once, built with the Looping factory from a single whole segment.
    /// Animations made of several segments, such as the landing-site lightning in Definitions, call
    /// that factory directly with their own list.
    /// </summary>
    private static Animation<ColourEffectSegment> Looping(ColourEffectSegment segment) =>
        Animation<ColourEffectSegment>.Looping([Segments.Whole(segment)]);
}
