/*
 * Declares the ordered identifiers for colour effects and for the colour groups they change, plus
 * small helpers used around them. The helpers are a height constant for Crateria lightning, a
 * record pairing a glow effect with an enemy, and a stepper that moves a fade through a fixed
 * number of steps on a counter it is given. The rest are the table of heat phases with their
 * durations and a pairing of a colour group with a frame. For the stepper, Step moves the progress
 * forward, and Toward, From and Between read that progress to build fades.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>The colour effects, in their written order (<see cref="ColourEffectListedOrders.Effects"/>).</summary>
[StateGraph]
public enum ColourEffectId
{
    /// <summary>
    /// Values are implicit ints counted from 0 in declaration order, so inserting or moving a
    /// member renumbers every member after it.
    /// </summary>
    FadeInSuperMetroidTitleLogo,
    FadeInNintendoCopyright,
    TitleScreenBabyMetroidTubeLight,
    TitleScreenFlickeringDisplays,
    CutsceneGunshipEngineFlicker,
    CutsceneCeresNavigationLightsSprite,
    FadeInPlanetZebesText,
    FadeOutPlanetZebesText,
    CutsceneCeresNavigationLightsBackground,
    OldMotherBrainFightBackgroundLights,
    GunshipGlow,
    FadeOutZoomedOutExplodingZebes,
    WidePartOfZebesExplosionForeground,
    ZebesExplosionFinale,
    WhiteOutSpaceDuringZebesExplosion,
    ZebesExplosionPlanetAfterglow,
    ExplodingZebesLava,
    FadeOutExplodingZebesCrust,
    FadeOutExplodingZebesGreyClouds,
    GunshipEmergingFromZebesExplosion,
    WidePartOfZebesExplosionBackground,
    HyperBeam,
    SamusLoadingPowerSuit,
    SamusLoadingVariaSuit,
    SamusLoadingGravitySuit,
    PostCreditsSuperMetroidIcon,
    GreyOutTourianStatueDraygon,
    GreyOutTourianStatueKraid,
    GreyOutTourianStatueRidley,
    GreyOutTourianStatuePhantoon,
    BombTorizoBelly,
    GoldenTorizoBelly,
    SamusInHeat,
    PowerSuitHeatPulse,
    VariaSuitHeatPulse,
    GravitySuitHeatPulse,
    CrateriaLightning,
    WreckedShipGreenLights,
    BrinstarBlueBackgroundSpores,
    SporeSpawnBlueBackgroundSpores,
    BrinstarRedBackgroundGlow,
    BeaconFlashing,
    NorfairForegroundAndHeatPhase,
    NorfairGreenForegroundHeatGlow,
    NorfairPurpleForegroundHeatGlow,
    NorfairDarkForegroundHeatGlow,
    MaridiaSandPits,
    MaridiaSandFalls,
    MaridiaBackgroundWaterfalls,
    TourianGlowingArkanoidBlocksAndRedOrbs,
    TourianShutterRedFlashing,
    TourianBackgroundRedFlashing,
    TourianGeneralLevelRedFlashing,
    TourianRedFlashingArkanoidBlocksAndRedOrbs,
    OldTourianRedFlashing,
    OldTourianBackgroundRailingsFlashYellow,
    OldTourianBackgroundPanelsFlashYellow,
    UpperCrateriaRedFlashing,
    CrateriaEscapeYellowLightning,
    ParlorEscapeSkyFlicker,
    Closes0,
    Closes1,
    Closes2,
    Closes3,
    FillBrightnessA,
    FillBrightnessB,
    FinalFlash0,
    FinalFlash1,
    FinalFlash2,
    FinalFlash3,
    FinalFlash4,
    FinalFlash5,
    Logo,
    ScreenFade,
    ScreenFadeTwo,
    DraygonShadeStages1To3,
    DraygonShadeStages4To8,
    DraygonStagesShadeMax,
    DraygonStagesShadeMin,
    BaseSuitAnimations,
    GravityBaseSuitAnimations,
    SamusShellSparkle,
    DecorationWave,
    SeaWave,
    TourianStatueA,
    TourianStatueB,
}

/// <summary>The colour groups the colour effects change, in their written order (<see cref="ColourEffectListedOrders.Groups"/>).</summary>
[StateGraph]
public enum ColourEffectColours
    : sbyte
{
    /// <summary>
    /// Stored as sbyte, so at most 128 non-negative values fit; the members here run from 0
    /// (TitleLogo) to 105 (Yellow), and Phantoon starts the second run at 51.
    /// </summary>
    TitleLogo,
    NintendoCopyright,
    BabyMetroidTubeLight,
    TitleScreenDisplays,
    CutsceneGunshipEngine,
    CeresNavigationLightsSprite,
    CeresNavigationLightsBackground,
    PlanetZebesText,
    OldMotherBrainBackgroundLights,
    GunshipGlow,
    ZoomedOutExplodingZebes,
    WideZebesExplosionForeground,
    WideZebesExplosionBackground,
    ZebesExplosionFinale,
    SpaceDuringZebesExplosion,
    ZebesPlanetAfterglow,
    ExplodingZebesLava,
    ExplodingZebesCrust,
    ExplodingZebesGreyClouds,
    GunshipEmergingFromExplosion,
    HyperBeam,
    SamusLoadingSuit,
    PostCreditsSuperMetroidIcon,
    DraygonStatue,
    KraidStatue,
    RidleyStatue,
    PhantoonStatue,
    TorizoBelly,
    HeatSuitGlow,
    WreckedShipGreenLights,
    LandingSiteLightning,
    BrinstarBlueSpores,
    BrinstarRedGlow,
    Beacon,
    NorfairHeatForeground,
    NorfairGreenForeground,
    NorfairPurpleForeground,
    NorfairDarkForeground,
    MaridiaSandPits,
    MaridiaSandFalls,
    MaridiaBackgroundWaterfalls,
    TourianArkanoidBlocksAndOrbs,
    TourianShutters,
    TourianBackground,
    TourianLevel,
    OldTourianLevel,
    OldTourianRailings,
    OldTourianPanels,
    UpperCrateriaLevel,
    CrateriaEscapeLightning,
    ParlorEscapeSky,

    Phantoon,
    Crocomire,
    Draygon,
    Ridley,
    VersionIndicator,
    TourianMetroid,
    TourianMotherBrain,
    FileSelect,
    AcidWaterRain,
    AirBubbles,
    AirBubblesWater,
    AtmosphericFg,
    BackgroundGroup0,
    BackgroundGroup1,
    BackgroundGroup2,
    BackgroundGroup3,
    BackgroundGroup4,
    BackgroundGroup5,
    BackgroundGroup6,
    BackgroundGroup7,
    BaseAirBubbles,
    BaseAirBubblesWater,
    BaseSuit,
    Decoration,
    Fade,
    GravSuit,
    GravSuitDownwards,
    Gravity,
    GravityMaridia,
    GreenMaridia,
    HeatAcidFgBg,
    HeatAcidRain,
    HeatSuit,
    HeatWaterFgBg,
    IndigoGreenMaridia,
    IndigoMaridia,
    Key,
    Layer2GroupBlack,
    Layer2GroupBlue,
    Layer2GroupWhite,
    Mission,
    MissionCheckmark,
    Power,
    PowerTransition,
    Purple,
    Red,
    Sea,
    TealGreenMaridia,
    TealMaridia,
    TourianStatueA,
    TourianStatueB,
    Varia,
    VariaTransition,
    WaterFg,
    Yellow,
}

[StateGraph]
internal static partial class CrateriaLightningDefinitions
{
    /// <summary>
    /// <see cref="WorldMap.Tilemap.CrateriaLightning.Update"/>:
    /// This height is needed for the flash.
    /// </summary>
    public const int SamusHighOnSurfaceHeight = 56 << 4;
}

[StateGraph]
public sealed partial record EnemyGlowStart(ColourEffectId Glow, IGlowingEnemy Enemy);

/// <summary>
/// With phases of the same length.
/// Only used for <see cref="ColourEffectColours.Brighten"/>
/// </summary>
[StateGraph]
internal sealed partial class GradualFadeSteps
{
    /// <summary>
    /// Passed in rather than created here; Step reads, advances and resets it, so its value need
    /// not start at zero for this instance.
    /// </summary>
    private readonly SharedFadeStepCount counter;
    /// <summary>
    /// Null until the first Step; from then on it holds the last progress reached.
    /// </summary>
    private StepCountedFadeProgress? progress;

    internal GradualFadeSteps(int lastStep,
        SharedFadeStepCount counter)
    {
        this.counter = Ensure.NotNull(counter);
        // The null check runs first, then a fade needing fewer than one step is rejected.
        ArgumentOutOfRangeException.ThrowIfLessThan(lastStep, 1);

        LastStep = lastStep;
    }

    internal int LastStep { get; }

    /// <summary>
    /// Before any Step, fades are built from a freshly started progress rather than from null.
    /// </summary>
    private StepCountedFadeProgress Shown => progress ??
        StepCountedFadeProgress.Started(LastStep);

    /// <returns>Is complete?</returns>
    internal bool Step()
    {
        // The check comes before the advance, so completion is reported one call after the counter
        // passes LastStep. With LastStep 2, a call seeing step 2 still advances and returns false,
        // and the next call, seeing 3, resets and returns true.
        if (counter.Step > LastStep)
        {
            // Resetting here lets the same counter drive the next fade from its start.
            counter.Reset();

            // Completion is pinned to the final state rather than advanced, so fades built after
            // this show the end colour.
            progress =
                StepCountedFadeProgress.Complete(LastStep);

            return true;
        }

        // The first call starts the progress, and each later call moves it one step with Then.
        progress = progress?.Then() ??
            StepCountedFadeProgress.Started(LastStep);

        // Advanced only on the incomplete path, so the counter never moves past the value that
        // triggers completion.
        counter.Advance();
        return false;
    }

    /// <summary>
    /// Built afresh on each read from the shown progress, so Toward, From and Between called at the
    /// same step all use the same fraction of the fade.
    /// </summary>
    private FadeLevel Level => new FadeLevel(Shown.Moved, Shown.Length)
    { Arithmetic = FadeArithmetic.GradualColourChange };

    internal ColourFade Toward(RgbColor goal) =>
        new(goal, GradualFadeDirection.Toward, Level);

    internal ColourFade From(RgbColor start) =>
        new(start, GradualFadeDirection.From, Level);

    internal PictureShadeFade Between(PictureShading from,
        PictureShading to) => new(from, to, Level);
}

[StateGraph]
[StateGraphCatalog(nameof(InOrder))]
public readonly partial record struct HeatPhase
{
    /// <summary>
    /// Matches the sixteen entries of InOrder, whose looks run 0 to 15.
    /// </summary>
    public const int Count = 16;

    /// <summary>
    /// Each look equals its index. The durations ramp from 4 up to 8 and back down, with 16 at both
    /// ends, and total 116 updates for a full cycle.
    /// </summary>
    [StateGraph]
    internal static IReadOnlyList<HeatPhase> InOrder { get; } =
        [
            new(0, 16),
        new(1, 4),  new(2, 4),
        new(3, 5),  new(4, 6),
        new(5, 7),  new(6, 8),
        new(7, 8),  new(8, 8),
        new(9, 8),
        new(10, 7), new(11, 6),
        new(12, 5), new(13, 4),
        new(14, 4),
        new(15, 16)
        ];

    /// <summary>
    /// Look 0, held for 16 updates.
    /// </summary>
    public static HeatPhase First => InOrder[0];

    private readonly int look;
    private readonly int lookUpdates;

    /// <summary>
    /// Private, so phases come only from InOrder. The default value still exists, with look 0 and 0
    /// updates, unlike First.
    /// </summary>
    private HeatPhase(int look,
        int lookUpdates)
    {
        this.look = look;
        this.lookUpdates = lookUpdates;
    }

    internal int Look => look;
    internal int LookUpdates => lookUpdates;

    /// <summary>
    /// Only the look is shown, so two phases are told apart by look alone.
    /// </summary>
    public override string ToString() => $"heat phase {look}";
}

[StateGraph]
internal readonly partial record struct
    ShownColourEffectFrame(ColourEffectColours Colours,
    ColourEffectFrame Frame);
