/*
 * Assembles a fixed, ordered catalogue of palette-effect programs for asset extraction. Each
 * program pairs a string key with one or more RoomPaletteFxRun values, built from colour frames
 * that the definition classes already hold. Data only flows one way: each entry reads a
 * ColorFrames sequence and wraps it with a label, without altering or checking the frames. The
 * sequence comes from a static member, from a named definition object, or by filtering or
 * projecting a definition class's All collection. Callers see the list in declaration order.
 */
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>
/// Each entry pairs a camelCase key with the runs that make it up. Each run holds a human-readable
/// label and the colour frames taken from a definition class. The key and the label are written
/// separately and do not always match in wording. For example, parlorEscapeSky is labelled as the
/// Crateria escape Parlor sky, and oldTourianEscapeOrangeRailings uses the frames named for
/// railings flashing yellow. Renaming one of them therefore does not change the other. All keys in
/// this list differ from one another, and nothing here checks that, so a new entry needs a key not
/// already used. Several definition classes feed two or three entries through separately named
/// members, such as the Torizo bellies, the PLANET ZEBES fades, the suit loading effects and the
/// Tourian escape flashes. Each of those entries picks exactly one member, so a new member on such
/// a class appears here only once an entry is added for it.
/// </summary>
internal static partial class RoomPaletteFxPrograms
{
    /// <summary>
    /// The list is built once, when the class is first initialised. The three heat-suit entries use
    /// Single, which throws if no definition, or more than one, matches that suit. Thrown from this
    /// initialiser, that error reaches the caller as a TypeInitializationException on first use of
    /// the class. The blue-spore entry spreads one run per definition, in the order of its All
    /// collection, labelling each with its Effect value. If that collection were empty, the program
    /// would have no runs. Every other entry holds exactly one run.
    /// </summary>
    internal static IReadOnlyList<RoomPaletteFxProgram> All { get; } =
    [
        new(
            "samusHeatPowerSuit",
            [
                new RoomPaletteFxRun(
                    "Samus Power suit in heat",
                    PaletteFxHeatPulseColorDefinitions.All
                        .Single(item => item.Suit == ColourEffectHeatSuit.Power)
                        .ColorFrames)
            ]),

        new(
            "samusHeatVariaSuit",
            [
                new RoomPaletteFxRun(
                    "Samus Varia suit in heat",
                    PaletteFxHeatPulseColorDefinitions.All
                        .Single(item => item.Suit == ColourEffectHeatSuit.Varia)
                        .ColorFrames)
            ]),

        new(
            "samusHeatGravitySuit",
            [
                new RoomPaletteFxRun(
                    "Samus Gravity suit in heat",
                    PaletteFxHeatPulseColorDefinitions.All
                        .Single(item => item.Suit == ColourEffectHeatSuit.Gravity)
                        .ColorFrames)
            ]),

        new(
            "norfairForegroundAndHeatPhase",
            [
                new RoomPaletteFxRun(
                    "Norfair foreground and heat phase",
                    NorfairEnvironmentalPaletteFxColorDefinitions.NorfairForegroundAndHeatPhase.ColorFrames)
            ]),

        new(
            "norfairGreenForeground",
            [
                new RoomPaletteFxRun(
                    "Norfair green foreground",
                    NorfairEnvironmentalPaletteFxColorDefinitions.NorfairGreenForegroundHeatGlow.ColorFrames)
            ]),

        new(
            "norfairPurpleForeground",
            [
                new RoomPaletteFxRun(
                    "Norfair purple foreground",
                    NorfairEnvironmentalPaletteFxColorDefinitions.NorfairPurpleForegroundHeatGlow.ColorFrames)
            ]),

        new(
            "norfairDarkForeground",
            [
                new RoomPaletteFxRun(
                    "Norfair dark foreground",
                    NorfairEnvironmentalPaletteFxColorDefinitions.NorfairDarkForegroundHeatGlow.ColorFrames)
            ]),

        new(
            "maridiaSandPits",
            [
                new RoomPaletteFxRun(
                    "Maridia sand pits",
                    MaridiaEnvironmentalPaletteFxColorDefinitions.MaridiaSandPits.ColorFrames)
            ]),

        new(
            "maridiaSandFalls",
            [
                new RoomPaletteFxRun(
                    "Maridia sand falls",
                    MaridiaEnvironmentalPaletteFxColorDefinitions.MaridiaSandFalls.ColorFrames)
            ]),

        new(
            "maridiaBackgroundWaterfalls",
            [
                new RoomPaletteFxRun(
                    "Maridia background waterfalls",
                    MaridiaEnvironmentalPaletteFxColorDefinitions.MaridiaBackgroundWaterfalls.ColorFrames)
            ]),

        new(
            "wreckedShipGreenLights",
            [
                new RoomPaletteFxRun(
                    "Wrecked Ship green lights",
                    WreckedShipGreenLightPaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "redBrinstarBackgroundGlow",
            [
                new RoomPaletteFxRun(
                    "Red Brinstar background glow",
                    RedBrinstarGlowPaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "tourianGlow",
            [
                new RoomPaletteFxRun(
                    "Tourian glow",
                    TourianGlowPaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "brinstarBlueSpores",
            [
                .. BrinstarBlueSporePaletteFxColorDefinitions.All
                    .Select(definition => new RoomPaletteFxRun(
                        $"Brinstar blue spores ({definition.Effect})",
                        definition.ColorFrames))
            ]),

        new(
            "bombTorizoBelly",
            [
                new RoomPaletteFxRun(
                    "Bomb Torizo belly",
                    TorizoBellyPaletteFxColorDefinitions.BombTorizoBelly.ColorFrames)
            ]),

        new(
            "goldenTorizoBelly",
            [
                new RoomPaletteFxRun(
                    "Golden Torizo belly",
                    TorizoBellyPaletteFxColorDefinitions.GoldenTorizoBelly.ColorFrames)
            ]),

        new(
            "tourianStatueGrey",
            [
                new RoomPaletteFxRun(
                    "Tourian statue grey-out",
                    TourianStatueGreyPaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "crateriaSurfaceLightning",
            [
                new RoomPaletteFxRun(
                    "Crateria surface lightning",
                    CrateriaLightningPaletteFxColorDefinitions.Surface.ColorFrames)
            ]),

        new(
            "ceresGunshipEngineLights",
            [
                new RoomPaletteFxRun(
                    "Ceres gunship-engine lights",
                    CeresCinematicLightPaletteFxColorDefinitions.GunshipEngineFrames)
            ]),

        new(
            "ceresNavigationLights",
            [
                new RoomPaletteFxRun(
                    "Ceres navigation lights",
                    CeresCinematicLightPaletteFxColorDefinitions.NavigationLightsFrames)
            ]),

        new(
            "planetZebesTextFadeIn",
            [
                new RoomPaletteFxRun(
                    "PLANET ZEBES fade-in",
                    PlanetZebesTextPaletteFxColorDefinitions.FadeInPlanetZebesText.ColorFrames)
            ]),

        new(
            "planetZebesTextFadeOut",
            [
                new RoomPaletteFxRun(
                    "PLANET ZEBES fade-out",
                    PlanetZebesTextPaletteFxColorDefinitions.FadeOutPlanetZebesText.ColorFrames)
            ]),

        new(
            "oldMotherBrainBackgroundLights",
            [
                new RoomPaletteFxRun(
                    "cinematic old Mother Brain background lights",
                    CinematicGlowPaletteFxColorDefinitions.OldMotherBrainFightBackgroundLights.ColorFrames)
            ]),

        new(
            "cinematicGunshipGlow",
            [
                new RoomPaletteFxRun(
                    "cinematic gunship glow",
                    CinematicGlowPaletteFxColorDefinitions.GunshipGlow.ColorFrames)
            ]),

        new(
            "explodingZebesFade",
            [
                new RoomPaletteFxRun(
                    "exploding Zebes fade",
                    ExplodingZebesFadePaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "titleLogoFade",
            [
                new RoomPaletteFxRun(
                    "title-logo fade",
                    TitleLogoFadePaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "nintendoSharedFade",
            [
                new RoomPaletteFxRun(
                    "Nintendo shared fade",
                    NintendoLogoFadePaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "zebesExplosionForeground",
            [
                new RoomPaletteFxRun(
                    "Zebes explosion foreground",
                    ZebesExplosionForegroundPaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "zebesExplosionFinale",
            [
                new RoomPaletteFxRun(
                    "Zebes explosion finale",
                    ZebesExplosionFinalePaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "zebesExplosionWhiteout",
            [
                new RoomPaletteFxRun(
                    "Zebes explosion shared whiteout",
                    ZebesExplosionWhiteoutPaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "zebesExplosionAfterglow",
            [
                new RoomPaletteFxRun(
                    "Zebes explosion planet afterglow",
                    ZebesExplosionAmbientPaletteFxColorDefinitions.ZebesExplosionPlanetAfterglow.ColorFrames)
            ]),

        new(
            "zebesExplosionLava",
            [
                new RoomPaletteFxRun(
                    "Zebes explosion lava",
                    ZebesExplosionAmbientPaletteFxColorDefinitions.ExplodingZebesLava.ColorFrames)
            ]),

        new(
            "zebesExplosionCrust",
            [
                new RoomPaletteFxRun(
                    "Zebes explosion crust",
                    ZebesExplosionLayerFadePaletteFxColorDefinitions.FadeOutExplodingZebesCrust.ColorFrames)
            ]),

        new(
            "zebesExplosionGreyClouds",
            [
                new RoomPaletteFxRun(
                    "Zebes explosion grey clouds",
                    ZebesExplosionLayerFadePaletteFxColorDefinitions.FadeOutExplodingZebesGreyClouds.ColorFrames)
            ]),

        new(
            "zebesExplosionGunship",
            [
                new RoomPaletteFxRun(
                    "Zebes explosion gunship",
                    ZebesExplosionGunshipPaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "samusLoadingPowerSuit",
            [
                new RoomPaletteFxRun(
                    "Samus loading Power suit",
                    SamusLoadingSuitPaletteFxColorDefinitions.PowerSuit.ColorFrames)
            ]),

        new(
            "samusLoadingVariaSuit",
            [
                new RoomPaletteFxRun(
                    "Samus loading Varia suit",
                    SamusLoadingSuitPaletteFxColorDefinitions.VariaSuit.ColorFrames)
            ]),

        new(
            "samusLoadingGravitySuit",
            [
                new RoomPaletteFxRun(
                    "Samus loading Gravity suit",
                    SamusLoadingSuitPaletteFxColorDefinitions.GravitySuit.ColorFrames)
            ]),

        new(
            "postCreditsIconGlare",
            [
                new RoomPaletteFxRun(
                    "post-credits icon glare",
                    PostCreditsIconGlarePaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "tourianEscapeShutter",
            [
                new RoomPaletteFxRun(
                    "Tourian escape shutter",
                    TourianEscapeRedFlashPaletteFxColorDefinitions.TourianShutterRedFlashing.ColorFrames)
            ]),

        new(
            "tourianEscapeBackground",
            [
                new RoomPaletteFxRun(
                    "Tourian escape background",
                    TourianEscapeRedFlashPaletteFxColorDefinitions.TourianBackgroundRedFlashing.ColorFrames)
            ]),

        new(
            "tourianEscapeSharedRedFlash",
            [
                new RoomPaletteFxRun(
                    "Tourian escape shared red flash",
                    TourianEscapeSharedRedFlashPaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "oldTourianEscapeRedFlash",
            [
                new RoomPaletteFxRun(
                    "old Tourian escape red flash",
                    OldTourianEscapeRedFlashPaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "oldTourianEscapeOrangeRailings",
            [
                new RoomPaletteFxRun(
                    "old Tourian escape orange railings",
                    OldTourianEscapeAccentPaletteFxColorDefinitions.OldTourianBackgroundRailingsFlashYellow.ColorFrames)
            ]),

        new(
            "oldTourianEscapeYellowPanels",
            [
                new RoomPaletteFxRun(
                    "old Tourian escape yellow panels",
                    OldTourianEscapeAccentPaletteFxColorDefinitions.OldTourianBackgroundPanelsFlashYellow.ColorFrames)
            ]),

        new(
            "upperCrateriaEscapeRedFlash",
            [
                new RoomPaletteFxRun(
                    "upper Crateria escape red flash",
                    UpperCrateriaEscapeRedFlashPaletteFxColorDefinitions.ColorFrames)
            ]),

        new(
            "crateriaEscapeYellowLightning",
            [
                new RoomPaletteFxRun(
                    "Crateria escape yellow lightning",
                    CrateriaEscapeLightningPaletteFxColorDefinitions.CrateriaEscapeYellowLightning.ColorFrames)
            ]),

        new(
            "parlorEscapeSky",
            [
                new RoomPaletteFxRun(
                    "Crateria escape Parlor sky",
                    CrateriaEscapeLightningPaletteFxColorDefinitions.ParlorEscapeSkyFlicker.ColorFrames)
            ]),

        new(
            "beaconFlashing",
            [
                new RoomPaletteFxRun(
                    "Crateria and Brinstar beacon flash",
                    BeaconPaletteFxColorDefinitions.ColorFrames)
            ])
    ];
}
