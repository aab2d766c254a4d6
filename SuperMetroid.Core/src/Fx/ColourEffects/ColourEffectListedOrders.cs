/*
 * Builds two fixed orderings, Groups over ColourEffectColours and Effects over ColourEffectId,
 * each from a literal array that passes through Ensure.EveryMemberOnce and is then wrapped in a
 * WrittenOrder. __StateRegister publishes the class to an IStateGraphRegistry in a fixed sequence:
 * Begin as a gate, then the class name, then each enum with its WrittenOrder type, and finally a
 * catalog entry holding one member for each property. The catalog members are getters, not values,
 * so registration itself does not read Groups or Effects. The two property initializers run before
 * the StateGraphCatalogInitializations.Mark call at the end of the class, so Mark only runs once
 * both lists have passed their check.
 */
using System;

namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>
/// Fixes the sequence of the colour effects and of their colour groups as written below, and
/// exposes both lists to the state graph.
/// </summary>
internal static partial class ColourEffectListedOrders
{
    #region State Graph Registration
    /// <summary>
    /// Adds this class to the registry: its name, each element enum with the WrittenOrder built
    /// over it, then the two catalog members.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // A false result from Begin ends registration here, before any name, type or catalog entry
        // is added.
        if (!__registry.Begin(typeof(ColourEffectListedOrders))) return;
        // The name is a string literal, not derived from typeof, so it matches the namespace and
        // class name only while both stay as written here.
        __registry.Name(typeof(ColourEffectListedOrders), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectListedOrders"));
        // Each element enum is registered immediately before the WrittenOrder over that enum.
        __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours"), false);
        // Passes the same registry to the closed generic type WrittenOrder<ColourEffectColours>,
        // which is the declared type of Groups. The catalog entry below can then refer to a type
        // the registry has already seen.
        global::SuperMetroid.Core.WrittenOrder<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>.__StateRegister(__registry);
        // Registers ColourEffectId under its namespace-qualified name, with the same flag value as
        // the ColourEffectColours call above.
        __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectId"), false);
        // WrittenOrder<ColourEffectId> is the declared type of Effects, so this pairs that
        // property's type with the enum registered just before it.
        global::SuperMetroid.Core.WrittenOrder<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectId>.__StateRegister(__registry);
        // Registers ColourEffectId and its WrittenOrder a second time, with the same name and flag
        // as the two calls above. What a repeated call does depends on the registry's own
        // handling.
        __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectId"), false);
        global::SuperMetroid.Core.WrittenOrder<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectId>.__StateRegister(__registry);
        // Repeats the ColourEffectColours pair from before, with identical arguments, as the last
        // registration before the catalog entry.
        __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours"), false);
        global::SuperMetroid.Core.WrittenOrder<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>.__StateRegister(__registry);
        // The members are read through lambdas, so the catalog sees Effects and Groups when it
        // reads them, not values captured at registration.
        __registry.Catalog(typeof(ColourEffectListedOrders), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectListedOrders"),
            new global::SuperMetroid.Core.StateGraphCatalogMember("Effects", () => global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectListedOrders.Effects),
            new global::SuperMetroid.Core.StateGraphCatalogMember("Groups", () => global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectListedOrders.Groups));
    }
    #endregion

    /// <summary>
    /// Colour groups in written order. The sequence as written is the order, so moving a line
    /// changes it. The list passes through Ensure.EveryMemberOnce, so each ColourEffectColours
    /// member belongs here exactly once, and a new enum member needs one line.
    /// </summary>
    internal static WrittenOrder<ColourEffectColours> Groups { get; } = new WrittenOrder<ColourEffectColours>(
        Ensure.EveryMemberOnce(
        [
        ColourEffectColours.TitleLogo,
        ColourEffectColours.NintendoCopyright,
        ColourEffectColours.BabyMetroidTubeLight,
        ColourEffectColours.TitleScreenDisplays,
        ColourEffectColours.CutsceneGunshipEngine,
        ColourEffectColours.CeresNavigationLightsSprite,
        ColourEffectColours.CeresNavigationLightsBackground,
        ColourEffectColours.PlanetZebesText,
        ColourEffectColours.OldMotherBrainBackgroundLights,
        ColourEffectColours.GunshipGlow,
        ColourEffectColours.ZoomedOutExplodingZebes,
        ColourEffectColours.WideZebesExplosionForeground,
        ColourEffectColours.WideZebesExplosionBackground,
        ColourEffectColours.ZebesExplosionFinale,
        ColourEffectColours.SpaceDuringZebesExplosion,
        ColourEffectColours.ZebesPlanetAfterglow,
        ColourEffectColours.ExplodingZebesLava,
        ColourEffectColours.ExplodingZebesCrust,
        ColourEffectColours.ExplodingZebesGreyClouds,
        ColourEffectColours.GunshipEmergingFromExplosion,
        ColourEffectColours.HyperBeam,
        ColourEffectColours.SamusLoadingSuit,
        ColourEffectColours.PostCreditsSuperMetroidIcon,
        ColourEffectColours.DraygonStatue,
        ColourEffectColours.KraidStatue,
        ColourEffectColours.RidleyStatue,
        ColourEffectColours.PhantoonStatue,
        ColourEffectColours.TorizoBelly,
        ColourEffectColours.HeatSuitGlow,
        ColourEffectColours.WreckedShipGreenLights,
        ColourEffectColours.LandingSiteLightning,
        ColourEffectColours.BrinstarBlueSpores,
        ColourEffectColours.BrinstarRedGlow,
        ColourEffectColours.Beacon,
        ColourEffectColours.NorfairHeatForeground,
        ColourEffectColours.NorfairGreenForeground,
        ColourEffectColours.NorfairPurpleForeground,
        ColourEffectColours.NorfairDarkForeground,
        ColourEffectColours.MaridiaSandPits,
        ColourEffectColours.MaridiaSandFalls,
        ColourEffectColours.MaridiaBackgroundWaterfalls,
        ColourEffectColours.TourianArkanoidBlocksAndOrbs,
        ColourEffectColours.TourianShutters,
        ColourEffectColours.TourianBackground,
        ColourEffectColours.TourianLevel,
        ColourEffectColours.OldTourianLevel,
        ColourEffectColours.OldTourianRailings,
        ColourEffectColours.OldTourianPanels,
        ColourEffectColours.UpperCrateriaLevel,
        ColourEffectColours.CrateriaEscapeLightning,
        ColourEffectColours.ParlorEscapeSky,
        ColourEffectColours.Phantoon,
        ColourEffectColours.Crocomire,
        ColourEffectColours.Draygon,
        ColourEffectColours.Ridley,
        ColourEffectColours.VersionIndicator,
        ColourEffectColours.TourianMetroid,
        ColourEffectColours.TourianMotherBrain,
        ColourEffectColours.FileSelect,
        ColourEffectColours.AcidWaterRain,
        ColourEffectColours.AirBubbles,
        ColourEffectColours.AirBubblesWater,
        ColourEffectColours.AtmosphericFg,
        ColourEffectColours.BackgroundGroup0,
        ColourEffectColours.BackgroundGroup1,
        ColourEffectColours.BackgroundGroup2,
        ColourEffectColours.BackgroundGroup3,
        ColourEffectColours.BackgroundGroup4,
        ColourEffectColours.BackgroundGroup5,
        ColourEffectColours.BackgroundGroup6,
        ColourEffectColours.BackgroundGroup7,
        ColourEffectColours.BaseAirBubbles,
        ColourEffectColours.BaseAirBubblesWater,
        ColourEffectColours.BaseSuit,
        ColourEffectColours.Decoration,
        ColourEffectColours.Fade,
        ColourEffectColours.GravSuit,
        ColourEffectColours.GravSuitDownwards,
        ColourEffectColours.Gravity,
        ColourEffectColours.GravityMaridia,
        ColourEffectColours.GreenMaridia,
        ColourEffectColours.HeatAcidFgBg,
        ColourEffectColours.HeatAcidRain,
        ColourEffectColours.HeatSuit,
        ColourEffectColours.HeatWaterFgBg,
        ColourEffectColours.IndigoGreenMaridia,
        ColourEffectColours.IndigoMaridia,
        ColourEffectColours.Key,
        ColourEffectColours.Layer2GroupBlack,
        ColourEffectColours.Layer2GroupBlue,
        ColourEffectColours.Layer2GroupWhite,
        ColourEffectColours.Mission,
        ColourEffectColours.MissionCheckmark,
        ColourEffectColours.Power,
        ColourEffectColours.PowerTransition,
        ColourEffectColours.Purple,
        ColourEffectColours.Red,
        ColourEffectColours.Sea,
        ColourEffectColours.TealGreenMaridia,
        ColourEffectColours.TealMaridia,
        ColourEffectColours.TourianStatueA,
        ColourEffectColours.TourianStatueB,
        ColourEffectColours.Varia,
        ColourEffectColours.VariaTransition,
        ColourEffectColours.WaterFg,
        ColourEffectColours.Yellow,
    ]));

    /// <summary>
    /// Effects in written order, checked the same way against ColourEffectId. This list does not
    /// follow Groups position for position. For example,
    /// WidePartOfZebesExplosionBackground is 21st here while WideZebesExplosionBackground is 13th
    /// there. An index into one list therefore says nothing about the other, and sorting either to
    /// match the other changes its order.
    /// </summary>
    internal static WrittenOrder<ColourEffectId> Effects { get; } = new WrittenOrder<ColourEffectId>(
        Ensure.EveryMemberOnce(
        [
        ColourEffectId.FadeInSuperMetroidTitleLogo,
        ColourEffectId.FadeInNintendoCopyright,
        ColourEffectId.TitleScreenBabyMetroidTubeLight,
        ColourEffectId.TitleScreenFlickeringDisplays,
        ColourEffectId.CutsceneGunshipEngineFlicker,
        ColourEffectId.CutsceneCeresNavigationLightsSprite,
        ColourEffectId.FadeInPlanetZebesText,
        ColourEffectId.FadeOutPlanetZebesText,
        ColourEffectId.CutsceneCeresNavigationLightsBackground,
        ColourEffectId.OldMotherBrainFightBackgroundLights,
        ColourEffectId.GunshipGlow,
        ColourEffectId.FadeOutZoomedOutExplodingZebes,
        ColourEffectId.WidePartOfZebesExplosionForeground,
        ColourEffectId.ZebesExplosionFinale,
        ColourEffectId.WhiteOutSpaceDuringZebesExplosion,
        ColourEffectId.ZebesExplosionPlanetAfterglow,
        ColourEffectId.ExplodingZebesLava,
        ColourEffectId.FadeOutExplodingZebesCrust,
        ColourEffectId.FadeOutExplodingZebesGreyClouds,
        ColourEffectId.GunshipEmergingFromZebesExplosion,
        ColourEffectId.WidePartOfZebesExplosionBackground,
        ColourEffectId.HyperBeam,
        ColourEffectId.SamusLoadingPowerSuit,
        ColourEffectId.SamusLoadingVariaSuit,
        ColourEffectId.SamusLoadingGravitySuit,
        ColourEffectId.PostCreditsSuperMetroidIcon,
        ColourEffectId.GreyOutTourianStatueDraygon,
        ColourEffectId.GreyOutTourianStatueKraid,
        ColourEffectId.GreyOutTourianStatueRidley,
        ColourEffectId.GreyOutTourianStatuePhantoon,
        ColourEffectId.BombTorizoBelly,
        ColourEffectId.GoldenTorizoBelly,
        ColourEffectId.SamusInHeat,
        ColourEffectId.PowerSuitHeatPulse,
        ColourEffectId.VariaSuitHeatPulse,
        ColourEffectId.GravitySuitHeatPulse,
        ColourEffectId.CrateriaLightning,
        ColourEffectId.WreckedShipGreenLights,
        ColourEffectId.BrinstarBlueBackgroundSpores,
        ColourEffectId.SporeSpawnBlueBackgroundSpores,
        ColourEffectId.BrinstarRedBackgroundGlow,
        ColourEffectId.BeaconFlashing,
        ColourEffectId.NorfairForegroundAndHeatPhase,
        ColourEffectId.NorfairGreenForegroundHeatGlow,
        ColourEffectId.NorfairPurpleForegroundHeatGlow,
        ColourEffectId.NorfairDarkForegroundHeatGlow,
        ColourEffectId.MaridiaSandPits,
        ColourEffectId.MaridiaSandFalls,
        ColourEffectId.MaridiaBackgroundWaterfalls,
        ColourEffectId.TourianGlowingArkanoidBlocksAndRedOrbs,
        ColourEffectId.TourianShutterRedFlashing,
        ColourEffectId.TourianBackgroundRedFlashing,
        ColourEffectId.TourianGeneralLevelRedFlashing,
        ColourEffectId.TourianRedFlashingArkanoidBlocksAndRedOrbs,
        ColourEffectId.OldTourianRedFlashing,
        ColourEffectId.OldTourianBackgroundRailingsFlashYellow,
        ColourEffectId.OldTourianBackgroundPanelsFlashYellow,
        ColourEffectId.UpperCrateriaRedFlashing,
        ColourEffectId.CrateriaEscapeYellowLightning,
        ColourEffectId.ParlorEscapeSkyFlicker,
        ColourEffectId.Closes0,
        ColourEffectId.Closes1,
        ColourEffectId.Closes2,
        ColourEffectId.Closes3,
        ColourEffectId.FillBrightnessA,
        ColourEffectId.FillBrightnessB,
        ColourEffectId.FinalFlash0,
        ColourEffectId.FinalFlash1,
        ColourEffectId.FinalFlash2,
        ColourEffectId.FinalFlash3,
        ColourEffectId.FinalFlash4,
        ColourEffectId.FinalFlash5,
        ColourEffectId.Logo,
        ColourEffectId.ScreenFade,
        ColourEffectId.ScreenFadeTwo,
        ColourEffectId.DraygonShadeStages1To3,
        ColourEffectId.DraygonShadeStages4To8,
        ColourEffectId.DraygonStagesShadeMax,
        ColourEffectId.DraygonStagesShadeMin,
        ColourEffectId.BaseSuitAnimations,
        ColourEffectId.GravityBaseSuitAnimations,
        ColourEffectId.SamusShellSparkle,
        ColourEffectId.DecorationWave,
        ColourEffectId.SeaWave,
        ColourEffectId.TourianStatueA,
        ColourEffectId.TourianStatueB,
    ]));

    /// <summary>
    /// Static initializers run in textual order, so Mark is called only after Groups and Effects
    /// are built. If building either list throws, the type initializer fails, and every later use
    /// of this class raises TypeInitializationException.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(ColourEffectListedOrders));
}
