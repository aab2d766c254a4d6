/*
 * Defines the fixed set of sprite sheets that artwork extraction handles. SheetOrder gives each
 * sheet identifier a place in one fixed sequence, and Sheets exposes that sequence unchanged.
 * FileNames maps each of those identifiers to a lowercase, hyphen-separated name. The list and the
 * dictionary are written out separately, so a new SpriteSheetId needs two edits: a place in the
 * list and an entry in the dictionary. Both are static values, built once when the class is first
 * used and shared by every caller after that.
 */
using SuperMetroid.Core.Assets;
using static SuperMetroid.Core.Ensure;

namespace SuperMetroid.AssetExtraction.Artwork;

public static partial class SpriteSheetDefinitions
{
    /// <summary>
    /// The 66 identifiers run in a fixed order: the escape timer, grapple and Samus sheets, then
    /// menu and cinematic sprites, then 14 projectile combinations, then picture sheets, then the
    /// area maps (six foreground, then six background, in the same area order), and the floor
    /// sheets last. The collection expression goes through EveryMemberOnce before it is stored, so
    /// the field holds whatever that call returns. This field must stay above Sheets, because
    /// static initializers in one file run top to bottom; if Sheets came first, it would read this
    /// field while it is still null.
    /// </summary>
    private static readonly IReadOnlyList<SpriteSheetId> SheetOrder = EveryMemberOnce(
    [
        SpriteSheetId.EscapeTimer,
        SpriteSheetId.Grapple,
        SpriteSheetId.SamusBody,
        SpriteSheetId.SamusOverlays,
        SpriteSheetId.SamusAtmosphere,
        SpriteSheetId.SamusDeath,
        SpriteSheetId.GameOver,
        SpriteSheetId.FileSelect,
        SpriteSheetId.GameOptions,
        SpriteSheetId.MapSprites,
        SpriteSheetId.PauseSprites,
        SpriteSheetId.Title,
        SpriteSheetId.IntroSprites,
        SpriteSheetId.CeresFlightSprites,
        SpriteSheetId.CeresDestructionSprites,
        SpriteSheetId.ZebesRevealSprites,
        SpriteSheetId.EndingCloudSprites,
        SpriteSheetId.EndingExplosionSprites,
        SpriteSheetId.EndingSuitedRewardSprites,
        SpriteSheetId.EndingSuitlessRewardSprites,
        SpriteSheetId.EndingShootingSprites,
        SpriteSheetId.IntroProjectiles,
        SpriteSheetId.ProjectilesPower,
        SpriteSheetId.ProjectilesWave,
        SpriteSheetId.ProjectilesIce,
        SpriteSheetId.ProjectilesIceWave,
        SpriteSheetId.ProjectilesSpazer,
        SpriteSheetId.ProjectilesSpazerWave,
        SpriteSheetId.ProjectilesSpazerIce,
        SpriteSheetId.ProjectilesSpazerIceWave,
        SpriteSheetId.ProjectilesPlasma,
        SpriteSheetId.ProjectilesPlasmaWave,
        SpriteSheetId.ProjectilesPlasmaIce,
        SpriteSheetId.ProjectilesPlasmaIceWave,
        SpriteSheetId.ProjectilesSpazerPlasmaWave,
        SpriteSheetId.ProjectilesSpazerPlasmaIce,
        SpriteSheetId.MenuPictures,
        SpriteSheetId.RoomMapPictures,
        SpriteSheetId.PausePictures,
        SpriteSheetId.AreaMapForegroundCrateria,
        SpriteSheetId.AreaMapForegroundBrinstar,
        SpriteSheetId.AreaMapForegroundNorfair,
        SpriteSheetId.AreaMapForegroundWreckedShip,
        SpriteSheetId.AreaMapForegroundMaridia,
        SpriteSheetId.AreaMapForegroundTourian,
        SpriteSheetId.AreaMapBackgroundCrateria,
        SpriteSheetId.AreaMapBackgroundBrinstar,
        SpriteSheetId.AreaMapBackgroundNorfair,
        SpriteSheetId.AreaMapBackgroundWreckedShip,
        SpriteSheetId.AreaMapBackgroundMaridia,
        SpriteSheetId.AreaMapBackgroundTourian,
        SpriteSheetId.PauseHud,
        SpriteSheetId.IntroScenePictures,
        SpriteSheetId.IntroNarrationPictures,
        SpriteSheetId.CeresCinematicPictures,
        SpriteSheetId.EndingCreditsRows,
        SpriteSheetId.EndingPostCreditsPictures,
        SpriteSheetId.EndingWavySamusPicture,
        SpriteSheetId.EndingExplosionPictures,
        SpriteSheetId.TitleFloor,
        SpriteSheetId.CeresFloor,
        SpriteSheetId.EndingSideCloudEscapeFloor,
        SpriteSheetId.EndingTopAndBottomCloudEscapeFloor,
        SpriteSheetId.EndingPlanetExplosionFloor,
        SpriteSheetId.EndingFlyawayFloor,
        SpriteSheetId.EndingRewardIconFloor,
    ]);

    /// <summary>
    /// Returns the same list object as SheetOrder, not a copy. Any caller that needs a stable
    /// iteration order should enumerate this property rather than FileNames, because the
    /// enumeration order of a Dictionary is not part of its contract.
    /// </summary>
    public static IReadOnlyList<SpriteSheetId> Sheets { get; } = SheetOrder;

    /// <summary>
    /// Built with indexer initializers, so a repeated key would silently keep the later name
    /// instead of throwing as Add-style initializers do. Each of the 66 identifiers in SheetOrder
    /// has exactly one entry here, in the same order. Looking up an identifier that is missing from
    /// this table throws KeyNotFoundException through the indexer, while TryGetValue returns false.
    /// Names carry no extension or directory; for example, SamusBody maps to samus-body, and
    /// EndingTopAndBottomCloudEscapeFloor maps to ending-top-and-bottom-cloud-escape-floor.
    /// </summary>
    public static IReadOnlyDictionary<SpriteSheetId, string> FileNames { get; } =
        new Dictionary<SpriteSheetId, string>
        {
            [SpriteSheetId.EscapeTimer]                = "escape-timer",
            [SpriteSheetId.Grapple]                    = "grapple",
            [SpriteSheetId.SamusBody]                  = "samus-body",
            [SpriteSheetId.SamusOverlays]              = "samus-overlays",
            [SpriteSheetId.SamusAtmosphere]            = "samus-atmosphere",
            [SpriteSheetId.SamusDeath]                 = "samus-death",
            [SpriteSheetId.GameOver]                   = "game-over",
            [SpriteSheetId.FileSelect]                 = "file-select",
            [SpriteSheetId.GameOptions]                = "game-options",
            [SpriteSheetId.MapSprites]                 = "map-sprites",
            [SpriteSheetId.PauseSprites]               = "pause-sprites",
            [SpriteSheetId.Title]                      = "title",
            [SpriteSheetId.IntroSprites]               = "intro-sprites",
            [SpriteSheetId.CeresFlightSprites]         = "ceres-flight-sprites",
            [SpriteSheetId.CeresDestructionSprites]    = "ceres-destruction-sprites",
            [SpriteSheetId.ZebesRevealSprites]         = "zebes-reveal-sprites",
            [SpriteSheetId.EndingCloudSprites]         = "ending-cloud-sprites",
            [SpriteSheetId.EndingExplosionSprites]     = "ending-explosion-sprites",
            [SpriteSheetId.EndingSuitedRewardSprites]  = "ending-suited-reward-sprites",
            [SpriteSheetId.EndingSuitlessRewardSprites]    = "ending-suitless-reward-sprites",
            [SpriteSheetId.EndingShootingSprites]          = "ending-shooting-sprites",
            [SpriteSheetId.IntroProjectiles]           = "intro-projectiles",
            [SpriteSheetId.ProjectilesPower]           = "projectiles-power",
            [SpriteSheetId.ProjectilesWave]            = "projectiles-wave",
            [SpriteSheetId.ProjectilesIce]             = "projectiles-ice",
            [SpriteSheetId.ProjectilesIceWave]         = "projectiles-ice-wave",
            [SpriteSheetId.ProjectilesSpazer]          = "projectiles-spazer",
            [SpriteSheetId.ProjectilesSpazerWave]      = "projectiles-spazer-wave",
            [SpriteSheetId.ProjectilesSpazerIce]       = "projectiles-spazer-ice",
            [SpriteSheetId.ProjectilesSpazerIceWave]   = "projectiles-spazer-ice-wave",
            [SpriteSheetId.ProjectilesPlasma]          = "projectiles-plasma",
            [SpriteSheetId.ProjectilesPlasmaWave]      = "projectiles-plasma-wave",
            [SpriteSheetId.ProjectilesPlasmaIce]       = "projectiles-plasma-ice",
            [SpriteSheetId.ProjectilesPlasmaIceWave]   = "projectiles-plasma-ice-wave",
            [SpriteSheetId.ProjectilesSpazerPlasmaWave]    = "projectiles-spazer-plasma-wave",
            [SpriteSheetId.ProjectilesSpazerPlasmaIce]     = "projectiles-spazer-plasma-ice",
            [SpriteSheetId.MenuPictures]               = "menu-pictures",
            [SpriteSheetId.RoomMapPictures]            = "room-map-pictures",
            [SpriteSheetId.PausePictures]              = "pause-pictures",
            [SpriteSheetId.AreaMapForegroundCrateria]    = "area-map-foreground-crateria",
            [SpriteSheetId.AreaMapForegroundBrinstar]    = "area-map-foreground-brinstar",
            [SpriteSheetId.AreaMapForegroundNorfair]     = "area-map-foreground-norfair",
            [SpriteSheetId.AreaMapForegroundWreckedShip] = "area-map-foreground-wrecked-ship",
            [SpriteSheetId.AreaMapForegroundMaridia]     = "area-map-foreground-maridia",
            [SpriteSheetId.AreaMapForegroundTourian]     = "area-map-foreground-tourian",
            [SpriteSheetId.AreaMapBackgroundCrateria]    = "area-map-background-crateria",
            [SpriteSheetId.AreaMapBackgroundBrinstar]    = "area-map-background-brinstar",
            [SpriteSheetId.AreaMapBackgroundNorfair]     = "area-map-background-norfair",
            [SpriteSheetId.AreaMapBackgroundWreckedShip] = "area-map-background-wrecked-ship",
            [SpriteSheetId.AreaMapBackgroundMaridia]     = "area-map-background-maridia",
            [SpriteSheetId.AreaMapBackgroundTourian]     = "area-map-background-tourian",
            [SpriteSheetId.PauseHud]                   = "pause-hud",
            [SpriteSheetId.IntroScenePictures]         = "intro-scene-pictures",
            [SpriteSheetId.IntroNarrationPictures]     = "intro-narration-pictures",
            [SpriteSheetId.CeresCinematicPictures]     = "ceres-cinematic-pictures",
            [SpriteSheetId.EndingCreditsRows]          = "ending-credits-rows",
            [SpriteSheetId.EndingPostCreditsPictures]  = "ending-post-credits-pictures",
            [SpriteSheetId.EndingWavySamusPicture]     = "ending-wavy-samus-picture",
            [SpriteSheetId.EndingExplosionPictures]    = "ending-explosion-pictures",
            [SpriteSheetId.TitleFloor]                 = "title-floor",
            [SpriteSheetId.CeresFloor]                 = "ceres-floor",
            [SpriteSheetId.EndingSideCloudEscapeFloor]             = "ending-side-cloud-escape-floor",
            [SpriteSheetId.EndingTopAndBottomCloudEscapeFloor]     = "ending-top-and-bottom-cloud-escape-floor",
            [SpriteSheetId.EndingPlanetExplosionFloor]             = "ending-planet-explosion-floor",
            [SpriteSheetId.EndingFlyawayFloor]                     = "ending-flyaway-floor",
            [SpriteSheetId.EndingRewardIconFloor]                  = "ending-reward-icon-floor",
        };
}
