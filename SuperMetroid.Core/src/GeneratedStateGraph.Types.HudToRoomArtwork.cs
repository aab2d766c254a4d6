/*
 * Passes one registry object, in turn, to the static __StateRegister method of each of two hundred
 * types from the Hud, Input, Map, Progression, Rendering and Rooms.Artwork namespaces of
 * SuperMetroid.Core. The work sits in the private method Types15 of the static partial class
 * GeneratedStateGraph, so only code inside that class, in any of its partial parts, can call it.
 * Types15 keeps no state and returns nothing, so everything it does happens through the registry
 * it is given. Each call gets that same registry, and the calls run one after another in the order
 * written.
 */
#nullable enable

using System.Numerics;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Registers the HUD-to-room-artwork types by handing __registry to each type's
    /// __StateRegister, one call per type, with no branching or loops, so each call runs exactly
    /// once per invocation. The method never checks __registry for null and never reads or changes
    /// it itself; whatever arrives is passed on unchanged to every call. If any __StateRegister
    /// throws, the exception leaves Types15 at once and the calls after it do not run, which leaves
    /// the registry holding only the types before that point.
    /// </summary>
    private static void Types15(IStateGraphRegistry __registry)
    {
        // The calls are grouped by namespace, from the Hud.Artwork types down to the Rooms.Artwork
        // types at the end. Within a group they run in a fixed, written order, and the registry
        // receives them in exactly that order. To add or remove a type here, add or remove its
        // single line. A type listed twice would get two calls with the same registry.
        SuperMetroid.Core.Hud.Artwork.GameplayHudDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Hud.Artwork.GameplayHudPresentation.__StateRegister(__registry);
        SuperMetroid.Core.Hud.Artwork.GameplayHudPresentationParts.__StateRegister(__registry);
        SuperMetroid.Core.Hud.Artwork.HudAmmoField.__StateRegister(__registry);
        SuperMetroid.Core.Hud.Artwork.HudDigitPlacement.__StateRegister(__registry);
        SuperMetroid.Core.Hud.Artwork.HudIconDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Hud.Artwork.HudIconPlacement.__StateRegister(__registry);
        // Types directly in the Hud namespace follow the Hud.Artwork group. Each line names its
        // type by its full namespace, so no using directive is needed to resolve it. A type can
        // only be listed if it has an accessible static __StateRegister method that accepts an
        // IStateGraphRegistry. Otherwise the line does not compile.
        SuperMetroid.Core.Hud.ExposedMessage.__StateRegister(__registry);
        SuperMetroid.Core.Hud.GameplayMessageBoxDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Hud.GameplayMessageBoxState.__StateRegister(__registry);
        SuperMetroid.Core.Hud.GameplayMessageButtons.__StateRegister(__registry);
        SuperMetroid.Core.Hud.GameplayMessageDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudAmmoDigitImage.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudCadenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudEnergyDigitImage.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudEnergyTankImage.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudEnergyTankKeys.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudIconCoverKeys.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudIconImage.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudIconKeys.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudIconShadeKeys.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudImage.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudMinimapCellImage.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudMinimapHiddenImage.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudPictures.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudReserveIndicatorImage.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudReserveIndicatorKeys.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudSnapshot.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudState.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudTemplateImage.__StateRegister(__registry);
        SuperMetroid.Core.Hud.HudTopRowImage.__StateRegister(__registry);
        SuperMetroid.Core.Hud.MessageBoxStep.__StateRegister(__registry);
        SuperMetroid.Core.Hud.MinimapCell.__StateRegister(__registry);
        SuperMetroid.Core.Hud.MinimapGrid.__StateRegister(__registry);
        SuperMetroid.Core.Hud.MinimapHiddenCell.__StateRegister(__registry);
        SuperMetroid.Core.Hud.MinimapMapCell.__StateRegister(__registry);
        SuperMetroid.Core.Hud.MinimapShadeKeys.__StateRegister(__registry);
        SuperMetroid.Core.Hud.PicturedHud.__StateRegister(__registry);
        SuperMetroid.Core.Hud.PlacedHudImage.__StateRegister(__registry);
        SuperMetroid.Core.Hud.PlacedHudPicture.__StateRegister(__registry);
        SuperMetroid.Core.Hud.ShownHud.__StateRegister(__registry);
        // Input types start here. Registration is purely sequential, so where this block sits only
        // decides when the registry sees these calls relative to the HUD and map groups on either
        // side of it.
        SuperMetroid.Core.Input.ControllerActionKeys.__StateRegister(__registry);
        SuperMetroid.Core.Input.ControllerBindings.__StateRegister(__registry);
        SuperMetroid.Core.Input.ControllerButtonKeys.__StateRegister(__registry);
        SuperMetroid.Core.Input.ControllerButtons.__StateRegister(__registry);
        SuperMetroid.Core.Input.ControllerInputState.__StateRegister(__registry);
        SuperMetroid.Core.Input.DemoInput.__StateRegister(__registry);
        SuperMetroid.Core.Input.DemoInputRecordings.__StateRegister(__registry);
        SuperMetroid.Core.Input.DemoInputState.__StateRegister(__registry);
        SuperMetroid.Core.Input.DemoPlaybackPosition.__StateRegister(__registry);
        SuperMetroid.Core.Input.DemoRecording.__StateRegister(__registry);
        SuperMetroid.Core.Input.DemoRecordingEnd.__StateRegister(__registry);
        SuperMetroid.Core.Input.DemoSignallingRecording.__StateRegister(__registry);
        SuperMetroid.Core.Input.GameplayActionInput.__StateRegister(__registry);
        SuperMetroid.Core.Input.GameplayActions.__StateRegister(__registry);
        SuperMetroid.Core.Input.HeldButtonRepeat.__StateRegister(__registry);
        // The Map group starts with its Artwork sub-namespace and then moves on to types directly
        // in Map. Like every other line, each call receives the same __registry reference that
        // Types15 itself was given.
        SuperMetroid.Core.Map.Artwork.AreaMapPresentationAsset.__StateRegister(__registry);
        SuperMetroid.Core.Map.AreaMapProjection.__StateRegister(__registry);
        SuperMetroid.Core.Map.AreaMapVisibility.__StateRegister(__registry);
        SuperMetroid.Core.Map.ExploredAreaJsonDocument.__StateRegister(__registry);
        SuperMetroid.Core.Map.ExploredMapStorage.__StateRegister(__registry);
        SuperMetroid.Core.Map.MapCell.__StateRegister(__registry);
        SuperMetroid.Core.Map.MapCellEdgeJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Map.MapCellEdgeKeys.__StateRegister(__registry);
        SuperMetroid.Core.Map.MapCellEdges.__StateRegister(__registry);
        SuperMetroid.Core.Map.MapCellKindJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Map.MapCellKindKeys.__StateRegister(__registry);
        SuperMetroid.Core.Map.MapCellShadeKeys.__StateRegister(__registry);
        SuperMetroid.Core.Map.MapCellSlopeJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Map.MapCellSlopeKeys.__StateRegister(__registry);
        SuperMetroid.Core.Map.MapCoordinateJsonDocument.__StateRegister(__registry);
        SuperMetroid.Core.Map.MinimapFrame.__StateRegister(__registry);
        SuperMetroid.Core.Map.ShownAreaMap.__StateRegister(__registry);
        SuperMetroid.Core.Map.ShownMapCell.__StateRegister(__registry);
        // Progression types follow the Map group. Everything listed from here to the end of the
        // method runs only if every registration above has returned normally.
        SuperMetroid.Core.Progression.AreaBossDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Progression.AreaBossDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Progression.AreaDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Progression.AreaDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Progression.AreaIdKeys.__StateRegister(__registry);
        SuperMetroid.Core.Progression.AreaIds.__StateRegister(__registry);
        SuperMetroid.Core.Progression.AreaMapSize.__StateRegister(__registry);
        SuperMetroid.Core.Progression.BlockStrike.__StateRegister(__registry);
        SuperMetroid.Core.Progression.DefeatedBossesKeys.__StateRegister(__registry);
        SuperMetroid.Core.Progression.ExploredMapCells.__StateRegister(__registry);
        SuperMetroid.Core.Progression.GameClockReading.__StateRegister(__registry);
        SuperMetroid.Core.Progression.GameTimeState.__StateRegister(__registry);
        SuperMetroid.Core.Progression.ItemLocation.__StateRegister(__registry);
        SuperMetroid.Core.Progression.ItemLocationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Progression.LoadStation.__StateRegister(__registry);
        SuperMetroid.Core.Progression.LoadStationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Progression.LockedDoor.__StateRegister(__registry);
        SuperMetroid.Core.Progression.LockedDoorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Progression.PersistentProgress.__StateRegister(__registry);
        SuperMetroid.Core.Progression.ProgressionOverwrite.__StateRegister(__registry);
        SuperMetroid.Core.Progression.ReserveTankModeKeys.__StateRegister(__registry);
        SuperMetroid.Core.Progression.SamusBeamCombinationKeys.__StateRegister(__registry);
        SuperMetroid.Core.Progression.SamusBeamCombinations.__StateRegister(__registry);
        SuperMetroid.Core.Progression.SamusBeamFlagsKeys.__StateRegister(__registry);
        SuperMetroid.Core.Progression.SamusEnergyDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Progression.SamusEquipmentFlagExtensions.__StateRegister(__registry);
        SuperMetroid.Core.Progression.SamusEquipmentFlagsKeys.__StateRegister(__registry);
        SuperMetroid.Core.Progression.SamusProjectileFamilies.__StateRegister(__registry);
        SuperMetroid.Core.Progression.SamusProjectileFamilyDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Progression.SamusProjectileType.__StateRegister(__registry);
        SuperMetroid.Core.Progression.SaveStartupRouteKeys.__StateRegister(__registry);
        SuperMetroid.Core.Progression.SharedGameState.__StateRegister(__registry);
        SuperMetroid.Core.Progression.StoredExploredMapLoads.__StateRegister(__registry);
        SuperMetroid.Core.Progression.StoryEventKeys.__StateRegister(__registry);
        SuperMetroid.Core.Progression.TextLanguageKeys.__StateRegister(__registry);
        // The Rendering group is the longest run of calls in the method. Each line is independent
        // of its neighbours within Types15, since none of them reads a result from another; any
        // link between them would have to come through the registry.
        SuperMetroid.Core.Rendering.AddedPicturedPlaneLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.AtmosphereOverlay.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.BackgroundLineScrolls.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.BackgroundPixelation.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.BossBodyView.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.BossLineScrolls.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.CeresHazeRenderDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.ColourAddWindowLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.ConeEdgeDirection.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.DisplayBrightness.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.DisplayLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.DisplayPacket.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.DisplayScene.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.EffectBehindRoomBlend.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.EyeWindowRenderDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.FirefleaDarknessBlend.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.FloorScene.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.FramePaint.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.GameplayBlend.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.GameplayBlendLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.GameplayEffectCapture.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.GameplayRenderDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.GameplaySceneLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.GameplaySceneView.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.GradientBlendKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.GradientStop.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.GridPicture.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.HudLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.InsetSceneLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.LayeredScene.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.LineColourSteps.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.LineScroll.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.LiquidOverlay.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.MessageBoxLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.MotherBrainAscentDisplay.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.MotherBrainAscentDisplayDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.OverlayBlendLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.OverlayPicture.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.PhantoonTranslucenceBlend.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.PicturedPlane.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.PicturedPlaneLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.PictureGrid.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.PictureGridLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.PlacedFloor.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.PlacedPlanePicture.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.SampledScrollWave.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.ScreenGradient.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.ScreenGradientLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.ScreenLineBand.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.ScreenTintLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.ScreenWindow.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.ScrollBand.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.ScrollBands.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.ScrollStretch.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.ScrollWave.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.ShownBand.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.SkyBandScrolls.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.SolidColourScene.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.SpritesLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.TurningFloorLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.TurningRoomLayer.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.TurningRoomLowerBand.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.TurningRoomScenery.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.WindowCone.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.WindowOval.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.WindowRectangle.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.WindowShape.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.XrayDimmingBlend.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.XrayRoomBlendMode.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.XrayRoomDisplayRules.__StateRegister(__registry);
        SuperMetroid.Core.Rendering.XrayWindowRenderDefinitions.__StateRegister(__registry);
        // Rooms.Artwork types close the method. After the last call, Types15 returns with nothing
        // further done; all the types listed above have already been handed the registry, in the
        // order written.
        SuperMetroid.Core.Rooms.Artwork.AnimationAppearance.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.AppearanceInput.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.AppearanceInputTokens.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.AppearancePictureNames.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.CollectibleLookKeys.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.CollectiblePicture.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.EncounterLookAppearance.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.HudPictureSheet.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.InstalledRoomArtwork.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.KraidBackdropAppearance.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.MessageBoxSheet.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.RoomAppearance.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.RoomAppearanceValues.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.RoomAppearanceView.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.RoomBackgroundCell.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImage.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.RoomBlockAppearances.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.RoomBlockPictureNames.__StateRegister(__registry);
        SuperMetroid.Core.Rooms.Artwork.RoomBlockPictureResolver.__StateRegister(__registry);
    }
}
