using System.Collections.Frozen;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>
/// Builds the palette picture name for one frame of a colour effect from a colour group key and an
/// effect key. Several effects can share one group, such as the three suit loading effects under
/// SamusLoadingSuit, so a name needs both parts to be unique.
/// </summary>
public static partial class ColourEffectShades
{
    /// <summary>
    /// Keys are written out as literals rather than taken from the enum names, so renaming an enum
    /// member leaves picture names unchanged. Each key becomes part of an asset name, so editing
    /// one means renaming the matching pictures. A group missing here makes the lookup in Of throw
    /// KeyNotFoundException.
    /// </summary>
    private static readonly FrozenDictionary<ColourEffectColours, string> ColourKeys = new Dictionary<ColourEffectColours, string>
    {
        [ColourEffectColours.TitleLogo] = "TitleLogo",
        [ColourEffectColours.NintendoCopyright] = "NintendoCopyright",
        [ColourEffectColours.BabyMetroidTubeLight] = "BabyMetroidTubeLight",
        [ColourEffectColours.TitleScreenDisplays] = "TitleScreenDisplays",
        [ColourEffectColours.CutsceneGunshipEngine] = "CutsceneGunshipEngine",
        [ColourEffectColours.CeresNavigationLightsSprite] = "CeresNavigationLightsSprite",
        [ColourEffectColours.CeresNavigationLightsBackground] = "CeresNavigationLightsBackground",
        [ColourEffectColours.PlanetZebesText] = "PlanetZebesText",
        [ColourEffectColours.OldMotherBrainBackgroundLights] = "OldMotherBrainBackgroundLights",
        [ColourEffectColours.GunshipGlow] = "GunshipGlow",
        [ColourEffectColours.ZoomedOutExplodingZebes] = "ZoomedOutExplodingZebes",
        [ColourEffectColours.WideZebesExplosionForeground] = "WideZebesExplosionForeground",
        [ColourEffectColours.WideZebesExplosionBackground] = "WideZebesExplosionBackground",
        [ColourEffectColours.ZebesExplosionFinale] = "ZebesExplosionFinale",
        [ColourEffectColours.SpaceDuringZebesExplosion] = "SpaceDuringZebesExplosion",
        [ColourEffectColours.ZebesPlanetAfterglow] = "ZebesPlanetAfterglow",
        [ColourEffectColours.ExplodingZebesLava] = "ExplodingZebesLava",
        [ColourEffectColours.ExplodingZebesCrust] = "ExplodingZebesCrust",
        [ColourEffectColours.ExplodingZebesGreyClouds] = "ExplodingZebesGreyClouds",
        [ColourEffectColours.GunshipEmergingFromExplosion] = "GunshipEmergingFromExplosion",
        [ColourEffectColours.HyperBeam] = "HyperBeam",
        [ColourEffectColours.SamusLoadingSuit] = "SamusLoadingSuit",
        [ColourEffectColours.PostCreditsSuperMetroidIcon] = "PostCreditsSuperMetroidIcon",
        [ColourEffectColours.DraygonStatue] = "DraygonStatue",
        [ColourEffectColours.KraidStatue] = "KraidStatue",
        [ColourEffectColours.RidleyStatue] = "RidleyStatue",
        [ColourEffectColours.PhantoonStatue] = "PhantoonStatue",
        [ColourEffectColours.TorizoBelly] = "TorizoBelly",
        [ColourEffectColours.HeatSuitGlow] = "HeatSuitGlow",
        [ColourEffectColours.WreckedShipGreenLights] = "WreckedShipGreenLights",
        [ColourEffectColours.LandingSiteLightning] = "LandingSiteLightning",
        [ColourEffectColours.BrinstarBlueSpores] = "BrinstarBlueSpores",
        [ColourEffectColours.BrinstarRedGlow] = "BrinstarRedGlow",
        [ColourEffectColours.Beacon] = "Beacon",
        [ColourEffectColours.NorfairHeatForeground] = "NorfairHeatForeground",
        [ColourEffectColours.NorfairGreenForeground] = "NorfairGreenForeground",
        [ColourEffectColours.NorfairPurpleForeground] = "NorfairPurpleForeground",
        [ColourEffectColours.NorfairDarkForeground] = "NorfairDarkForeground",
        [ColourEffectColours.MaridiaSandPits] = "MaridiaSandPits",
        [ColourEffectColours.MaridiaSandFalls] = "MaridiaSandFalls",
        [ColourEffectColours.MaridiaBackgroundWaterfalls] = "MaridiaBackgroundWaterfalls",
        [ColourEffectColours.TourianArkanoidBlocksAndOrbs] = "TourianArkanoidBlocksAndOrbs",
        [ColourEffectColours.TourianShutters] = "TourianShutters",
        [ColourEffectColours.TourianBackground] = "TourianBackground",
        [ColourEffectColours.TourianLevel] = "TourianLevel",
        [ColourEffectColours.OldTourianLevel] = "OldTourianLevel",
        [ColourEffectColours.OldTourianRailings] = "OldTourianRailings",
        [ColourEffectColours.OldTourianPanels] = "OldTourianPanels",
        [ColourEffectColours.UpperCrateriaLevel] = "UpperCrateriaLevel",
        [ColourEffectColours.CrateriaEscapeLightning] = "CrateriaEscapeLightning",
        [ColourEffectColours.ParlorEscapeSky] = "ParlorEscapeSky",
        [ColourEffectColours.AcidWaterRain] = "AcidWaterRain",
        [ColourEffectColours.AirBubbles] = "AirBubbles",
        [ColourEffectColours.AirBubblesWater] = "AirBubblesWater",
        [ColourEffectColours.AtmosphericFg] = "AtmosphericFg",
        [ColourEffectColours.BackgroundGroup0] = "BackgroundGroup0",
        [ColourEffectColours.BackgroundGroup1] = "BackgroundGroup1",
        [ColourEffectColours.BackgroundGroup2] = "BackgroundGroup2",
        [ColourEffectColours.BackgroundGroup3] = "BackgroundGroup3",
        [ColourEffectColours.BackgroundGroup4] = "BackgroundGroup4",
        [ColourEffectColours.BackgroundGroup5] = "BackgroundGroup5",
        [ColourEffectColours.BackgroundGroup6] = "BackgroundGroup6",
        [ColourEffectColours.BackgroundGroup7] = "BackgroundGroup7",
        [ColourEffectColours.BaseAirBubbles] = "BaseAirBubbles",
        [ColourEffectColours.BaseAirBubblesWater] = "BaseAirBubblesWater",
        [ColourEffectColours.BaseSuit] = "BaseSuit",
        [ColourEffectColours.Crocomire] = "Crocomire",
        [ColourEffectColours.Decoration] = "Decoration",
        [ColourEffectColours.Draygon] = "Draygon",
        [ColourEffectColours.Fade] = "Fade",
        [ColourEffectColours.FileSelect] = "FileSelect",
        [ColourEffectColours.GravSuit] = "GravSuit",
        [ColourEffectColours.GravSuitDownwards] = "GravSuitDownwards",
        [ColourEffectColours.Gravity] = "Gravity",
        [ColourEffectColours.GravityMaridia] = "GravityMaridia",
        [ColourEffectColours.GreenMaridia] = "GreenMaridia",
        [ColourEffectColours.HeatAcidFgBg] = "HeatAcidFgBg",
        [ColourEffectColours.HeatAcidRain] = "HeatAcidRain",
        [ColourEffectColours.HeatSuit] = "HeatSuit",
        [ColourEffectColours.HeatWaterFgBg] = "HeatWaterFgBg",
        [ColourEffectColours.IndigoGreenMaridia] = "IndigoGreenMaridia",
        [ColourEffectColours.IndigoMaridia] = "IndigoMaridia",
        [ColourEffectColours.Key] = "Key",
        [ColourEffectColours.Layer2GroupBlack] = "Layer2GroupBlack",
        [ColourEffectColours.Layer2GroupBlue] = "Layer2GroupBlue",
        [ColourEffectColours.Layer2GroupWhite] = "Layer2GroupWhite",
        [ColourEffectColours.Mission] = "Mission",
        [ColourEffectColours.MissionCheckmark] = "MissionCheckmark",
        [ColourEffectColours.Phantoon] = "Phantoon",
        [ColourEffectColours.Power] = "Power",
        [ColourEffectColours.PowerTransition] = "PowerTransition",
        [ColourEffectColours.Purple] = "Purple",
        [ColourEffectColours.Red] = "Red",
        [ColourEffectColours.Ridley] = "Ridley",
        [ColourEffectColours.Sea] = "Sea",
        [ColourEffectColours.TealGreenMaridia] = "TealGreenMaridia",
        [ColourEffectColours.TealMaridia] = "TealMaridia",
        [ColourEffectColours.TourianMetroid] = "TourianMetroid",
        [ColourEffectColours.TourianMotherBrain] = "TourianMotherBrain",
        [ColourEffectColours.TourianStatueA] = "TourianStatueA",
        [ColourEffectColours.TourianStatueB] = "TourianStatueB",
        [ColourEffectColours.Varia] = "Varia",
        [ColourEffectColours.VariaTransition] = "VariaTransition",
        [ColourEffectColours.VersionIndicator] = "VersionIndicator",
        [ColourEffectColours.WaterFg] = "WaterFg",
        [ColourEffectColours.Yellow] = "Yellow",
    }.ToFrozenDictionary();

    /// <summary>
    /// Same rule as the group keys: these strings become part of the picture names and must match
    /// the asset names exactly. Every effect that can reach Of needs an entry.
    /// </summary>
    private static readonly IdentityTable<ColourEffectId, string> EffectKeys = new(new Dictionary<ColourEffectId, string>
    {
        [ColourEffectId.FadeInSuperMetroidTitleLogo] = "FadeInSuperMetroidTitleLogo",
        [ColourEffectId.FadeInNintendoCopyright] = "FadeInNintendoCopyright",
        [ColourEffectId.TitleScreenBabyMetroidTubeLight] = "TitleScreenBabyMetroidTubeLight",
        [ColourEffectId.TitleScreenFlickeringDisplays] = "TitleScreenFlickeringDisplays",
        [ColourEffectId.CutsceneGunshipEngineFlicker] = "CutsceneGunshipEngineFlicker",
        [ColourEffectId.CutsceneCeresNavigationLightsSprite] = "CutsceneCeresNavigationLightsSprite",
        [ColourEffectId.FadeInPlanetZebesText] = "FadeInPlanetZebesText",
        [ColourEffectId.FadeOutPlanetZebesText] = "FadeOutPlanetZebesText",
        [ColourEffectId.CutsceneCeresNavigationLightsBackground] = "CutsceneCeresNavigationLightsBackground",
        [ColourEffectId.OldMotherBrainFightBackgroundLights] = "OldMotherBrainFightBackgroundLights",
        [ColourEffectId.GunshipGlow] = "GunshipGlow",
        [ColourEffectId.FadeOutZoomedOutExplodingZebes] = "FadeOutZoomedOutExplodingZebes",
        [ColourEffectId.WidePartOfZebesExplosionForeground] = "WidePartOfZebesExplosionForeground",
        [ColourEffectId.ZebesExplosionFinale] = "ZebesExplosionFinale",
        [ColourEffectId.WhiteOutSpaceDuringZebesExplosion] = "WhiteOutSpaceDuringZebesExplosion",
        [ColourEffectId.ZebesExplosionPlanetAfterglow] = "ZebesExplosionPlanetAfterglow",
        [ColourEffectId.ExplodingZebesLava] = "ExplodingZebesLava",
        [ColourEffectId.FadeOutExplodingZebesCrust] = "FadeOutExplodingZebesCrust",
        [ColourEffectId.FadeOutExplodingZebesGreyClouds] = "FadeOutExplodingZebesGreyClouds",
        [ColourEffectId.GunshipEmergingFromZebesExplosion] = "GunshipEmergingFromZebesExplosion",
        [ColourEffectId.WidePartOfZebesExplosionBackground] = "WidePartOfZebesExplosionBackground",
        [ColourEffectId.HyperBeam] = "HyperBeam",
        [ColourEffectId.SamusLoadingPowerSuit] = "SamusLoadingPowerSuit",
        [ColourEffectId.SamusLoadingVariaSuit] = "SamusLoadingVariaSuit",
        [ColourEffectId.SamusLoadingGravitySuit] = "SamusLoadingGravitySuit",
        [ColourEffectId.PostCreditsSuperMetroidIcon] = "PostCreditsSuperMetroidIcon",
        [ColourEffectId.GreyOutTourianStatueDraygon] = "GreyOutTourianStatueDraygon",
        [ColourEffectId.GreyOutTourianStatueKraid] = "GreyOutTourianStatueKraid",
        [ColourEffectId.GreyOutTourianStatueRidley] = "GreyOutTourianStatueRidley",
        [ColourEffectId.GreyOutTourianStatuePhantoon] = "GreyOutTourianStatuePhantoon",
        [ColourEffectId.BombTorizoBelly] = "BombTorizoBelly",
        [ColourEffectId.GoldenTorizoBelly] = "GoldenTorizoBelly",
        [ColourEffectId.SamusInHeat] = "SamusInHeat",
        [ColourEffectId.PowerSuitHeatPulse] = "PowerSuitHeatPulse",
        [ColourEffectId.VariaSuitHeatPulse] = "VariaSuitHeatPulse",
        [ColourEffectId.GravitySuitHeatPulse] = "GravitySuitHeatPulse",
        [ColourEffectId.CrateriaLightning] = "CrateriaLightning",
        [ColourEffectId.WreckedShipGreenLights] = "WreckedShipGreenLights",
        [ColourEffectId.BrinstarBlueBackgroundSpores] = "BrinstarBlueBackgroundSpores",
        [ColourEffectId.SporeSpawnBlueBackgroundSpores] = "SporeSpawnBlueBackgroundSpores",
        [ColourEffectId.BrinstarRedBackgroundGlow] = "BrinstarRedBackgroundGlow",
        [ColourEffectId.BeaconFlashing] = "BeaconFlashing",
        [ColourEffectId.NorfairForegroundAndHeatPhase] = "NorfairForegroundAndHeatPhase",
        [ColourEffectId.NorfairGreenForegroundHeatGlow] = "NorfairGreenForegroundHeatGlow",
        [ColourEffectId.NorfairPurpleForegroundHeatGlow] = "NorfairPurpleForegroundHeatGlow",
        [ColourEffectId.NorfairDarkForegroundHeatGlow] = "NorfairDarkForegroundHeatGlow",
        [ColourEffectId.MaridiaSandPits] = "MaridiaSandPits",
        [ColourEffectId.MaridiaSandFalls] = "MaridiaSandFalls",
        [ColourEffectId.MaridiaBackgroundWaterfalls] = "MaridiaBackgroundWaterfalls",
        [ColourEffectId.TourianGlowingArkanoidBlocksAndRedOrbs] = "TourianGlowingArkanoidBlocksAndRedOrbs",
        [ColourEffectId.TourianShutterRedFlashing] = "TourianShutterRedFlashing",
        [ColourEffectId.TourianBackgroundRedFlashing] = "TourianBackgroundRedFlashing",
        [ColourEffectId.TourianGeneralLevelRedFlashing] = "TourianGeneralLevelRedFlashing",
        [ColourEffectId.TourianRedFlashingArkanoidBlocksAndRedOrbs] = "TourianRedFlashingArkanoidBlocksAndRedOrbs",
        [ColourEffectId.OldTourianRedFlashing] = "OldTourianRedFlashing",
        [ColourEffectId.OldTourianBackgroundRailingsFlashYellow] = "OldTourianBackgroundRailingsFlashYellow",
        [ColourEffectId.OldTourianBackgroundPanelsFlashYellow] = "OldTourianBackgroundPanelsFlashYellow",
        [ColourEffectId.UpperCrateriaRedFlashing] = "UpperCrateriaRedFlashing",
        [ColourEffectId.CrateriaEscapeYellowLightning] = "CrateriaEscapeYellowLightning",
        [ColourEffectId.ParlorEscapeSkyFlicker] = "ParlorEscapeSkyFlicker",
    });

    /// <summary>
    /// Example: group HyperBeam with frame 3 of effect HyperBeam gives the name
    /// colour-animation-HyperBeam-HyperBeam and frame index 3. The frame number travels separately
    /// and never appears in the name. Nothing here checks that the effect belongs to the group, so
    /// any pairing yields a name.
    /// </summary>
    public static PictureShade Of(ColourEffectColours colours, ColourEffectFrame frame)
    {
        return new PictureShade($"colour-animation-{ColourKeys[colours]}-{EffectKeys[frame.Effect]}", frame.Frame);
    }
}
