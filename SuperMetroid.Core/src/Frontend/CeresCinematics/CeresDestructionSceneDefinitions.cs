/*
 * Collects the fixed values the Ceres destruction cinematic uses: colour effect ids, floor centres
 * and colours, music tracks and queue delay, frame timings, pixelation block widths, motion and
 * zoom rates, and scroll positions. Nested static classes group them by concern, so callers read
 * names such as Timing.ExplosionHoldFrames. Plain numbers and enum ids are consts. Struct values
 * are exposed as properties: expression-bodied ones build a new value on each read, while
 * initialized get-only ones are created once.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

internal static partial class CeresDestructionSceneDefinitions
{
    internal const int InitialFrameWaits = 9;

    internal const ColourEffectId GunshipEngineFlicker = ColourEffectId.CutsceneGunshipEngineFlicker;
    internal const ColourEffectId NavigationLights = ColourEffectId.CutsceneCeresNavigationLightsBackground;
    internal const ColourEffectId ZebesTextFadeIn = ColourEffectId.FadeInPlanetZebesText;
    internal const ColourEffectId ZebesTextFadeOut = ColourEffectId.FadeOutPlanetZebesText;

    internal const int DriftLoopWidth = 512;

    /// <summary>
    /// Expression-bodied, so a new Offset16 is built on every read of either centre.
    /// </summary>
    internal static Offset16<FloorPixels> CeresFloorCenter => new(52, 48);

    internal static Offset16<FloorPixels> ZebesFloorCenter => new(56, 24);

    /// <summary>
    /// Two entries, kept in the order listed.
    /// </summary>
    internal static IReadOnlyList<ColourEffectColours> FloorColours { get; } =
    [
        ColourEffectColours.CeresNavigationLightsBackground,
        ColourEffectColours.CutsceneGunshipEngine
    ];

    internal static IReadOnlyDictionary<CeresSpriteColouring, ColourEffectColours> FadedColours { get; } =
        new Dictionary<CeresSpriteColouring, ColourEffectColours>
        {
            [CeresSpriteColouring.ZebesTitle] = ColourEffectColours.PlanetZebesText
            // The source palette bank carries the explosion-window colors it
            // cannot otherwise express. Those are service-bank effects with
            // their own updater, not faded cinematic sprite colors.
        };

    internal static class Music
    {
        internal const MusicTrack CeresTrack = MusicTrack.CeresExplosion;
        internal const MusicTrack CeresWithSamusTrack = MusicTrack.CeresExplosionWithSamusAboard;

        /// <summary>
        /// Created once from the plain count 14.
        /// </summary>
        internal static MusicQueueDelay QueueDelay { get; } = new(14);
    }

    internal static class Timing
    {
        /// <summary>
        /// 0xc0 is 192 frames and ZebesHoldFrames, 0x40, is 64 frames.
        /// </summary>
        internal const int ExplosionHoldFrames = 0xc0;
        internal const int ZebesHoldFrames = 0x40;

        internal const int FadeUpdatesPerStep = 2;
        internal const int FirstFadeWaitBeforeEachStep = 1;
    }

    internal static class RevealPixelation
    {
        /// <summary>
        /// Pixelation block width starts at 9, and the coarsest width, 0x10, is 16.
        /// </summary>
        internal const int StartingBlockWidth = 9;
        internal const int CoarsestBlockWidth = 0x10;
    }

    internal static class Motion
    {
        /// <summary>
        /// Expression-bodied, so the angle is rebuilt from 32 steps on each read.
        /// </summary>
        internal static RotationAngle ApproachAngle =>
            RotationAngle.FromSteps(32);

        /// <summary>
        /// Both turns are one step with a negative sign.
        /// </summary>
        internal const int FlyAwayTurnSteps = -1;
        internal const int TowardZebesTurnSteps = -1;
        internal const int FloorExitX = 62;

        /// <summary>
        /// Zoom limits as floor pixels per screen pixel: 5/2 = 2.5 here, then 3, 1/16, 9/2 = 4.5
        /// and 32 below.
        /// </summary>
        internal static FloorZoom CeresZoomLimit { get; } =
            FloorZoom.FromFloorPixelsPerScreenPixel(5, 2);

        internal static FloorZoom CeresExplosionZoom { get; } =
            FloorZoom.FromFloorPixelsPerScreenPixel(3);

        internal static FloorZoom MinimumZoom { get; } =
            FloorZoom.FromFloorPixelsPerScreenPixel(1, 16);

        internal static FloorZoom ZebesApproachZoomLimit { get; } =
            FloorZoom.FromFloorPixelsPerScreenPixel(9, 2);

        internal static FloorZoom FarZebesZoomLimit { get; } =
            FloorZoom.FromFloorPixelsPerScreenPixel(32);

        /// <summary>
        /// Zoom steps as fractions of a floor pixel per screen pixel: 1/256 for Ceres, 1/64 near
        /// Zebes, 1/16 slow and 1/8 fast.
        /// </summary>
        internal static FloorZoomStep CeresZoomStep { get; } =
            FloorZoomStep.FromFloorPixelsPerScreenPixel(1, 0x100);

        internal static FloorZoomStep NearZebesZoomStep { get; } =
            FloorZoomStep.FromFloorPixelsPerScreenPixel(1, 0x40);

        internal static FloorZoomStep SlowZoomStep { get; } =
            FloorZoomStep.FromFloorPixelsPerScreenPixel(1, 0x10);

        internal static FloorZoomStep FastZoomStep { get; } =
            FloorZoomStep.FromFloorPixelsPerScreenPixel(1, 8);

        /// <summary>
        /// Two whole pixels, with no fractional part.
        /// </summary>
        internal static SignedSixteenSixteen FlyAwayScroll { get; } =
            SignedSixteenSixteen.FromWholePixels(2);

        /// <summary>
        /// Components in constructor order: Ceres drift is -1/4 and 1/16 of a pixel, the Zebes
        /// approach -1/2 and 1/8, and closing in 1/8 on both.
        /// </summary>
        internal static FixedVector<FloorPixels> CeresDrift { get; } =
            new(
                SignedSixteenSixteen.FromPixelFraction(-1, 4),
                SignedSixteenSixteen.FromPixelFraction(1, 16));

        internal static FixedVector<FloorPixels> ZebesApproachScroll { get; } =
            new(
                SignedSixteenSixteen.FromPixelFraction(-1, 2),
                SignedSixteenSixteen.FromPixelFraction(1, 8));

        internal static FixedVector<FloorPixels> ZebesCloseInScroll { get; } =
            new(
                SignedSixteenSixteen.FromPixelFraction(1, 8),
                SignedSixteenSixteen.FromPixelFraction(1, 8));

        /// <summary>
        /// Gunship velocity is 1/4 pixel on the X component and -1/16 pixel on the Y component.
        /// </summary>
        internal static SignedSixteenSixteen GunshipXVelocity { get; } =
            SignedSixteenSixteen.FromPixelFraction(1, 4);

        internal static SignedSixteenSixteen GunshipYVelocity { get; } =
            SignedSixteenSixteen.FromPixelFraction(-1, 0x10);
    }

    /// <summary>
    /// Scroll positions in whole pixels; the hex values are -0x70 = -112, -0x68 = -104 and -0x80 =
    /// -128.
    /// </summary>
    internal static class Places
    {
        internal const int CeresInitialFloorScrollX = -44;
        internal const int CeresAndFlightFloorScrollY = -0x70;
        internal const int ZebesInitialFloorScrollX = 128;
        internal const int ZebesInitialFloorScrollY = -0x68;
        internal const int TurnTowardZebesEndX = -128;
        internal const int RevealActorExitY = -0x80;
    }
}
