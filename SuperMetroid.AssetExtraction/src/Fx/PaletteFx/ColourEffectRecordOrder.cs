/*
 * Describes, for each colour effect, which frames its records cover and which write pattern each
 * record follows. Runs lists the effects that have records of their own. Each entry is a
 * ColourEffectRecordRun giving an effect, a first frame, a frame count and a
 * PaletteFxRecordDefinitions pattern. ShowsRecordsOf handles effects that have no entry in Runs by
 * naming another effect whose runs they reuse. Both tables are static properties built once, when
 * the class is first used, so every caller shares the same instances.
 */
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

internal static partial class ColourEffectRecordOrder
{
    /// <summary>
    /// Most effects have one run starting at frame 0, so FrameCount is their whole length;
    /// GunshipGlow, for example, is 14 frames of Writes1. An effect may instead span several
    /// adjacent entries whose ranges join end to end in ascending FirstFrame order.
    /// CrateriaLightning covers frames 0, 1 to 8 and 9 to 12, which is 1 + 8 + 4 = 13 frames, and
    /// each Samus suit-loading effect covers 0 to 1, 2 to 3, 4 to 5 and 6 to 8, which is 9 frames.
    /// Within each split effect the pattern stays the same. A gap or overlap between such ranges
    /// would leave a frame without a record or describe it twice.
    /// </summary>
    internal static IReadOnlyList<ColourEffectRecordRun> Runs { get; } =
    [
        new ColourEffectRecordRun(ColourEffectId.FadeInSuperMetroidTitleLogo, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.FadeInNintendoCopyright, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes2),
        new ColourEffectRecordRun(ColourEffectId.TitleScreenBabyMetroidTubeLight, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes4),
        new ColourEffectRecordRun(ColourEffectId.TitleScreenFlickeringDisplays, FirstFrame: 0, FrameCount: 2, PaletteFxRecordDefinitions.Writes2),
        new ColourEffectRecordRun(ColourEffectId.CutsceneGunshipEngineFlicker, FirstFrame: 0, FrameCount: 2, PaletteFxRecordDefinitions.Writes1),
        new ColourEffectRecordRun(ColourEffectId.CutsceneCeresNavigationLightsSprite, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes2),
        new ColourEffectRecordRun(ColourEffectId.FadeInPlanetZebesText, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.FadeOutPlanetZebesText, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.OldMotherBrainFightBackgroundLights, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.GunshipGlow, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes1),
        new ColourEffectRecordRun(ColourEffectId.FadeOutZoomedOutExplodingZebes, FirstFrame: 0, FrameCount: 7, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.WidePartOfZebesExplosionForeground, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.ZebesExplosionFinale, FirstFrame: 0, FrameCount: 45, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.WhiteOutSpaceDuringZebesExplosion, FirstFrame: 0, FrameCount: 15, PaletteFxRecordDefinitions.Writes1),
        new ColourEffectRecordRun(ColourEffectId.ZebesExplosionPlanetAfterglow, FirstFrame: 0, FrameCount: 6, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.ExplodingZebesLava, FirstFrame: 0, FrameCount: 10, PaletteFxRecordDefinitions.Writes1),
        new ColourEffectRecordRun(ColourEffectId.FadeOutExplodingZebesCrust, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.FadeOutExplodingZebesGreyClouds, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.GunshipEmergingFromZebesExplosion, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.HyperBeam, FirstFrame: 0, FrameCount: 10, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.SamusLoadingPowerSuit, FirstFrame: 0, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.SamusLoadingPowerSuit, FirstFrame: 2, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.SamusLoadingPowerSuit, FirstFrame: 4, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.SamusLoadingPowerSuit, FirstFrame: 6, FrameCount: 3, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.SamusLoadingVariaSuit, FirstFrame: 0, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.SamusLoadingVariaSuit, FirstFrame: 2, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.SamusLoadingVariaSuit, FirstFrame: 4, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.SamusLoadingVariaSuit, FirstFrame: 6, FrameCount: 3, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.SamusLoadingGravitySuit, FirstFrame: 0, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.SamusLoadingGravitySuit, FirstFrame: 2, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.SamusLoadingGravitySuit, FirstFrame: 4, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.SamusLoadingGravitySuit, FirstFrame: 6, FrameCount: 3, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.PostCreditsSuperMetroidIcon, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.GreyOutTourianStatueDraygon, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.BombTorizoBelly, FirstFrame: 0, FrameCount: 6, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.GoldenTorizoBelly, FirstFrame: 0, FrameCount: 6, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.PowerSuitHeatPulse, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.VariaSuitHeatPulse, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.GravitySuitHeatPulse, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.WreckedShipGreenLights, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes2),
        new ColourEffectRecordRun(ColourEffectId.CrateriaLightning, FirstFrame: 0, FrameCount: 1, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.CrateriaLightning, FirstFrame: 1, FrameCount: 8, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.CrateriaLightning, FirstFrame: 9, FrameCount: 4, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.BrinstarBlueBackgroundSpores, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.SporeSpawnBlueBackgroundSpores, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.BrinstarRedBackgroundGlow, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.BeaconFlashing, FirstFrame: 0, FrameCount: 10, PaletteFxRecordDefinitions.Writes3Skips9Writes1),
        new ColourEffectRecordRun(ColourEffectId.NorfairForegroundAndHeatPhase, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes3Skips4Writes2),
        new ColourEffectRecordRun(ColourEffectId.NorfairGreenForegroundHeatGlow, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes3Skips8Writes2),
        new ColourEffectRecordRun(ColourEffectId.NorfairPurpleForegroundHeatGlow, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes3Skips8Writes2),
        new ColourEffectRecordRun(ColourEffectId.NorfairDarkForegroundHeatGlow, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes3Skips8Writes2),
        new ColourEffectRecordRun(ColourEffectId.MaridiaSandPits, FirstFrame: 0, FrameCount: 4, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.MaridiaSandFalls, FirstFrame: 0, FrameCount: 4, PaletteFxRecordDefinitions.Writes4),
        new ColourEffectRecordRun(ColourEffectId.MaridiaBackgroundWaterfalls, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.TourianGlowingArkanoidBlocksAndRedOrbs, FirstFrame: 0, FrameCount: 11, PaletteFxRecordDefinitions.Writes1Skips3Writes7),
        new ColourEffectRecordRun(ColourEffectId.TourianShutterRedFlashing, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes6),
        new ColourEffectRecordRun(ColourEffectId.TourianBackgroundRedFlashing, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes4),
        new ColourEffectRecordRun(ColourEffectId.TourianGeneralLevelRedFlashing, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes6Skips4Writes1),
        new ColourEffectRecordRun(ColourEffectId.OldTourianRedFlashing, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes3Skips4Writes4Skips2Writes1),
        new ColourEffectRecordRun(ColourEffectId.OldTourianBackgroundRailingsFlashYellow, FirstFrame: 0, FrameCount: 15, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.OldTourianBackgroundPanelsFlashYellow, FirstFrame: 0, FrameCount: 15, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.UpperCrateriaRedFlashing, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes7),
        new ColourEffectRecordRun(ColourEffectId.CrateriaEscapeYellowLightning, FirstFrame: 0, FrameCount: 11, PaletteFxRecordDefinitions.Writes11),
        new ColourEffectRecordRun(ColourEffectId.ParlorEscapeSkyFlicker, FirstFrame: 0, FrameCount: 11, PaletteFxRecordDefinitions.Writes5),
    ];

    /// <summary>
    /// Each key is an effect with no entry in Runs, and each value is an effect that has one. A
    /// single lookup therefore reaches runs, and no value is itself a key. Several keys can share a
    /// target: the Kraid, Ridley and Phantoon statue grey-outs all reuse
    /// GreyOutTourianStatueDraygon's 8-frame Writes8 run. The index initializer assigns rather than
    /// adds, so a repeated key would keep only its last value instead of throwing. An effect that
    /// appears in neither table has no records described here.
    /// </summary>
    internal static IReadOnlyDictionary<ColourEffectId, ColourEffectId> ShowsRecordsOf { get; } =
        new Dictionary<ColourEffectId, ColourEffectId>
        {
            [ColourEffectId.CutsceneCeresNavigationLightsBackground] = ColourEffectId.CutsceneCeresNavigationLightsSprite,
            [ColourEffectId.GreyOutTourianStatueKraid] = ColourEffectId.GreyOutTourianStatueDraygon,
            [ColourEffectId.GreyOutTourianStatueRidley] = ColourEffectId.GreyOutTourianStatueDraygon,
            [ColourEffectId.GreyOutTourianStatuePhantoon] = ColourEffectId.GreyOutTourianStatueDraygon,
            [ColourEffectId.TourianRedFlashingArkanoidBlocksAndRedOrbs] = ColourEffectId.TourianGeneralLevelRedFlashing,
            [ColourEffectId.WidePartOfZebesExplosionBackground] = ColourEffectId.WhiteOutSpaceDuringZebesExplosion,
        };
}
