/*
 * Turns one emulated gameplay frame into a LayeredScene. Capture dispatches on the latched frame
 * kind, and both the ordinary-room path and the perspective-floor path end in Compose. Compose
 * stacks the room picture, the HUD and any effect layers that apply. The ordinary path first
 * builds a base through CaptureOrdinaryBase: the room scene with shaken scrolls, liquid or sky
 * line scrolls and an optional boss body. It then picks a door-transition view, a full x-ray
 * replacement scene, or a Phantoon, fireflea or behind-room blend. Latched room data comes from
 * frame.Latched, while per-frame inputs such as door transition, x-ray, rainbow beam and power
 * bomb come from frame.FrameEnd.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Runtime;

/// <summary>
/// What the screen shows in one emulated frame, from a latched display.
/// </summary>
public static partial class GameplayDisplayCapture
{
    public static LayeredScene Capture(GameplayDisplayFrame frame)
    {
        Ensure.NotNull(frame, nameof(frame));
        // A frame latched before any room, or any latch type not matched here, throws instead of
        // producing a scene.
        return frame.Latched switch
        {
            OrdinaryRoomFrameLatch ordinary => CaptureOrdinary(frame, ordinary),
            PerspectiveFloorFrameLatch perspective => CapturePerspectiveFloor(frame, perspective),
            LatchBeforeFirstRoom => throw new InvalidOperationException(
                "A gameplay frame shows a room once a frame boundary has latched one."),
            _ => throw new InvalidOperationException(
                $"Undefined kind of gameplay frame {frame.Latched.GetType().Name}."),
        };
    }

    /// <summary>
    /// The order of checks decides precedence: a door transition wins over x-ray, and x-ray wins
    /// over every Phantoon, fireflea or behind-room blend.
    /// </summary>
    private static LayeredScene CaptureOrdinary(GameplayDisplayFrame frame, OrdinaryRoomFrameLatch latched)
    {
        GameplayFrameEndDisplayInputs live = frame.FrameEnd;
        OrdinaryGameplayBase basis = CaptureOrdinaryBase(latched, live);
        // During a door transition the room composes without x-ray or
        // effect blends.
        if (live.DoorTransitionShownLayers.HasValue)
        {
            return Compose(frame, latched, basis.Room);
        }

        // X-ray replaces the whole ordinary scene rather than layering
        // over it.
        if (CaptureXray(frame, latched, basis) is { } xray)
        {
            return xray;
        }

        GameplaySceneLayer gameplay = basis.Room;
        DisplayLayer? scene = null;
        // The Phantoon-adjusted layer becomes the gameplay picture, and only a translucent body
        // also sets a blend scene.
        if (latched.Phantoon is { } phantoon)
        {
            gameplay = PhantoonScene(phantoon, gameplay);
            if (phantoon.BodyVisibility == PhantoonBodyVisibility.Translucent)
            {
                scene = PhantoonTranslucence(gameplay);
            }
        }

        // The darkness is built from basis.Room, not from the Phantoon-adjusted gameplay layer,
        // and it replaces any translucence blend set just above.
        if (latched.Fireflea is { } fireflea)
        {
            scene = CaptureFirefleaDarkness(fireflea.Shade, basis.Room);
        }

        // A behind-room blend is skipped while the rainbow beam shows, and it cannot share a frame
        // with a Phantoon translucence or fireflea blend; that combination throws.
        if (live.RainbowBeam is null && latched.EffectOverlay is ShownRoomEffectOverlay { Blend: OverlayBehindRoomBlend } behind)
        {
            if (scene != null)
            {
                throw new NotSupportedException("An effect blending behind the room requires a room no other effect blends.");
            }

            scene = GameplayEffectCapture.CaptureEffectBlendingBehind(gameplay, behind,
                (OverlayBehindRoomBlend)behind.Blend);
        }

        // Falls back to the gameplay layer, which may be Phantoon-adjusted, when no blend was
        // chosen.
        return Compose(frame, latched, scene ?? gameplay);
    }

    private static LayeredScene CapturePerspectiveFloor(GameplayDisplayFrame frame, PerspectiveFloorFrameLatch latched)
    {
        GameplayFrameEndDisplayInputs live = frame.FrameEnd;
        // Neither x-ray nor an effect blending behind the room composes
        // over the floor.
        if (live.DoorTransitionShownLayers is null)
        {
            if (live.Xray is { WarmUp.ShowsBlendedRoom: true })
            {
                throw new NotSupportedException("X-ray display requires ordinary gameplay layers.");
            }
            if (live.RainbowBeam is null && latched.EffectOverlay is ShownRoomEffectOverlay { Blend: OverlayBehindRoomBlend })
            {
                throw new NotSupportedException("An effect blending behind the room requires an ordinary gameplay base.");
            }
        }

        GameplayRenderSnapshot scroll = latched.Scrolls;
        RoomShakeFrameResult shake = scroll.RoomShake;
        PerspectiveFloor floor = latched.Floor;
        // Only the scroll changes; it gains the foreground shake, e.g. floor scroll (100, 40) with
        // shake (2, -1) gives (102, 39).
        FloorView view = floor.Transform with
        {
            Scroll = new Offset16<FloorPixels>(floor.Transform.Scroll.X + shake.Foreground.X,
                floor.Transform.Scroll.Y + shake.Foreground.Y),
        };
        // A lower band exists only when the latch carries a background band, and it scrolls by the
        // background scroll plus the background shake.
        TurningRoomLowerBand? lower = latched.BackgroundBand is null ? null
            : new TurningRoomLowerBand(208,
                scroll.BackgroundScroll + shake.Background, latched.BackgroundBand);
        // Scenery is placed relative to the unshaken foreground camera position.
        TurningRoomLayer layer = new(view, latched.FloorMap, 32, lower)
        {
            Scenery = Scenery(floor.Scenery, scroll.ForegroundPosition),
        };
        return Compose(frame, latched, layer);
    }

    /// <summary>
    /// Layers go in z-order: room first, then HUD, then each optional effect in the order it is
    /// placed below.
    /// </summary>
    private static LayeredScene Compose(GameplayDisplayFrame frame, RoomFrameLatch latched, DisplayLayer room)
    {
        GameplayFrameEndDisplayInputs live = frame.FrameEnd;
        Position16<RoomPixels> camera = latched.Scrolls.ForegroundPosition;
        List<DisplayLayer> layers = [room, Hud(latched)];
        // During a door transition the room-effect overlay, Ceres haze, morph-ball eye beam and
        // rainbow beam are all left out.
        if (live.DoorTransitionShownLayers is null)
        {
            // This mirrors CaptureOrdinary: room-effect blends give way to the rainbow beam.
            if (live.RainbowBeam is null &&
                latched.EffectOverlay is ShownRoomEffectOverlay { Blend: OverlayOverRoomBlend } over)
            {
                Place(GameplayEffectCapture.CaptureRoomFxOverlay(over));
            }

            if (live.CeresHaze is { } haze)
            {
                Place(GameplayEffectCapture.CaptureCeresHaze(live.CeresHazeTints, haze.Tint, haze.Strength));
            }

            if (latched.MorphBallEyeBeam is { } beam)
            {
                Place(GameplayEffectCapture.CaptureMorphBallEyeBeam(beam, camera));
            }

            if (live.RainbowBeam is { } rainbow)
            {
                Place(GameplayEffectCapture.CaptureMotherBrainRainbowBeam(rainbow, camera));
            }
        }

        // These three are placed whether or not a door transition is running, so the power bomb
        // glow, message box and suit pickup flash still show during one.
        Place(GameplayEffectCapture.CapturePowerBombGlow(PowerBomb(live, latched), camera));
        Place(live.MessageBox);
        Place(GameplayEffectCapture.CaptureSuitPickup(SuitPickup(live, latched)));
        return new LayeredScene(frame.Paint, [.. layers], DisplayBrightness.Full);

        // Null layers are skipped; the rest keep their z-order.
        void Place(DisplayLayer? layer)
        {
            if (layer is not null)
            {
                layers.Add(layer);
            }
        }
    }

    /// <summary>
    /// The picture of an ordinary frame, before any effect blend or window
    /// is composed over it.
    /// </summary>
    internal static OrdinaryGameplayBase CaptureOrdinaryBase(OrdinaryRoomFrameLatch latched, GameplayFrameEndDisplayInputs live)
    {
        // Both scrolls gain their shake here, e.g. foreground scroll (256, 0) with foreground
        // shake (0, 3) gives field (256, 3).
        Ensure.NotNull(latched, nameof(latched));
        Ensure.NotNull(live, nameof(live));
        GameplayRenderSnapshot scroll = latched.Scrolls;
        RoomShakeFrameResult shake = scroll.RoomShake;
        Offset16<RoomPixels> field = scroll.ForegroundScroll + shake.Foreground;
        Offset16<BackgroundPixels> background = scroll.BackgroundScroll + shake.Background;
        // A Tourian statue descent replaces only the background's Y; X keeps its shaken value.
        if (latched.TourianStatueVerticalOffset is { } statueVerticalOffset)
        {
            background = background.WithY(StatueDescentBackgroundRow(scroll.ForegroundPosition, statueVerticalOffset));
        }

        LatchedScrollingSky? sky = latched.Scene.ScrollingSky;
        // The sky bands become the horizontal line-scroll fallback when no water or lava wave
        // applies.
        ScrollBands skyX = SkyHorizontalScrolls(live, shake);
        BackgroundLineScrolls lines = LiquidLineScrolls(latched.RoomFxOverlay, background, skyX);
        // A hidden boss body removes the background layer from the shown layers, but
        // door-transition layers override this selection entirely.
        ScreenLayers shown = latched.BossBodyHidden ? latched.ShownLayers & ~ScreenLayers.Background : latched.ShownLayers;
        GameplaySceneView view = new(
            RoomView.Shown(field),
            RoomView.Shown(sky is { } active ? background.WithY(active.CameraRow + shake.Background.Y) : background),
            live.DoorTransitionShownLayers ?? shown);
        // The Mother Brain ascent bands apply only outside door transitions; otherwise the layer
        // gets the default.
        GameplaySceneLayer room = new(view, latched.Rooms, lines,
            live.DoorTransitionShownLayers is null && live.MotherBrainAscentShowing
                ? MotherBrainAscentDisplay.Bands
                : default)
        {
            BossBody = BossBodyOf(latched, live, shake, skyX),
        };
        return new OrdinaryGameplayBase(room, Hud(latched));
    }

    /// <summary>
    /// The background row during the statue descent: the camera's signed
    /// row plus the descent.
    /// </summary>
    internal static int StatueDescentBackgroundRow(Position16<RoomPixels> camera, int descent) =>
        CameraPastRoomEdge.Signed(camera.Y) + descent;

    /// <summary>
    /// Builds the boss body view, or returns null when no boss body is latched.
    /// </summary>
    private static BossBodyView? BossBodyOf(
        OrdinaryRoomFrameLatch latched,
        GameplayFrameEndDisplayInputs live,
        RoomShakeFrameResult shake,
        ScrollBands skyX)
    {
        GameplayLatchedBossBody? latchedBody = latched.Bosses;
        if (latchedBody is null)
        {
            return null;
        }

        ShownBossBody body = latchedBody.Shown;
        GameplayRenderSnapshot scroll = latched.Scrolls;
        Position16<RoomPixels> camera = scroll.ForegroundPosition;
        // A placement positions the body relative to the camera; without one the room's background
        // scroll is used. Shake is added in both cases, but the statue and sky adjustments are
        // not.
        Offset16<BackgroundPixels> bodyScroll = (latchedBody.Placement is not null
            ? BossBodyPlacement.Shown(latchedBody.Placement.GetValueOrDefault(), camera)
            : latched.Scrolls.BackgroundScroll) + shake.Background;
        // The liquid line scrolls are recomputed for the body's own scroll so that the waves
        // follow the body.
        BackgroundLineScrolls lines = LiquidLineScrolls(latched.RoomFxOverlay, bodyScroll, skyX);
        BossBodyView view = new(body, RoomView.Shown(bodyScroll))
        {
            // Phantoon's wave and Crocomire's melt take over from the liquid
            // line scrolls.
            Horizontal = latched.Phantoon is { Wave: { } wave } phantoon
                ? BossLineScrolls.Of(wave, camera, phantoon.BodyPlacement)
                : lines.Horizontal,
            Vertical = live.CrocomireMelt is { } melt ? BossLineScrolls.Of(melt, camera) : lines.Vertical,
            Pixelation = latched.Phantoon is { } pixels
                ? new BackgroundPixelation(
                    pixels.PixelationBlockSize)
                : BackgroundPixelation.Unpixelated,
        };
        return view;
    }

    /// <summary>
    /// Each wave is built whenever an fx snapshot exists. Horizontal prefers the lava/acid wave,
    /// then water, then the sky bands. Vertical is the lava rise or nothing; with no fx, horizontal
    /// is just skyX.
    /// </summary>
    private static BackgroundLineScrolls LiquidLineScrolls(
        RoomFxOverlayRenderSnapshot? fx,
        Offset16<BackgroundPixels> scroll,
        ScrollBands skyX)
    {
        SampledScrollWave? water = fx is { } hydro
            ? GameplayEffectCapture.BuildWaterBackgroundHorizontalScrolls(hydro, scroll)
            : null;
        SampledScrollWave? lava = fx is { } molten
            ? GameplayEffectCapture.BuildLavaAcidBackgroundHorizontalScrolls(molten, scroll)
            : null;
        SampledScrollWave? lavaRise = fx is { } rising
            ? GameplayEffectCapture.BuildLavaAcidBackgroundVerticalScrolls(rising, scroll.Y)
            : null;
        return new BackgroundLineScrolls { Horizontal = (LineScroll?)lava ?? (LineScroll?)water ?? skyX, Vertical = lavaRise };
    }

    private static HudLayer Hud(RoomFrameLatch latched) =>
        new(latched.PicturedHud, true);

    /// <summary>
    /// The sky's per-band horizontal scrolls, or null when the frame shows
    /// no scrolling sky.
    /// </summary>
    internal static ScrollBands? SkyHorizontalScrolls(GameplayFrameEndDisplayInputs live, RoomShakeFrameResult shake)
    {
        // The band scrolls take only the horizontal part of the background shake.
        ScrollingSkyLayer? sky = live.ScrollingSky;
        if (sky is null)
        {
            return null;
        }

        return SkyBandScrolls.Of(sky, shake.Background.X);
    }

    /// <summary>
    /// Copies the live power bomb snapshot and changes only the oval's colour, which comes from the
    /// latched tints.
    /// </summary>
    internal static PowerBombRenderSnapshot PowerBomb(GameplayFrameEndDisplayInputs live, RoomFrameLatch latched) =>
        live.PowerBomb with { Oval = live.PowerBomb.Oval with { Colour = latched.Tints.PowerBomb } };

    /// <summary>
    /// Returns null unless a suit pickup beam is live; the flash colour comes from the latched
    /// tints.
    /// </summary>
    internal static SamusSuitPickupFlash? SuitPickup(GameplayFrameEndDisplayInputs live, RoomFrameLatch latched) =>
        live.SuitPickupBeam is not { } beam ? null : new SamusSuitPickupFlash(beam, latched.Tints.SuitPickup);

    /// <summary>
    /// The darkness blend uses a closed window and no overlay, so it covers the whole room picture.
    /// </summary>
    private static GameplayBlendLayer CaptureFirefleaDarkness(RgbColor shade, GameplaySceneLayer ordinary) =>
        new(ordinary, ScreenWindow.Closed, false, new FirefleaDarknessBlend(shade),
            overlayBehind: null, backgroundBehind: false);

    /// <summary>
    /// Returns null for a default or empty array. Otherwise each picture is offset by its point
    /// minus its origin, e.g. point (120, 80) and origin (16, 32) give (104, 48).
    /// </summary>
    private static TurningRoomScenery? Scenery(
        System.Collections.Immutable.ImmutableArray<PerspectiveFloorScenery> scenery,
        Position16<RoomPixels> camera)
    {
        if (scenery.IsDefaultOrEmpty)
        {
            return null;
        }

        PlacedPlanePicture[] pictures = [.. scenery.Select(static picture => new PlacedPlanePicture(
            picture.Picture,
            Offset16<PlanePixels>.Of(
                picture.Point.X - picture.Picture.Origin.X,
                picture.Point.Y - picture.Picture.Origin.Y),
            picture.Shading))];
        // The array is wrapped as an immutable array without a copy, and it is not touched
        // afterwards.
        return new TurningRoomScenery(new PicturedPlane(System.Runtime.InteropServices.ImmutableCollectionsMarshal.AsImmutableArray(
            pictures)), PlaneConversions.AsPlaneOffset(camera));
    }

    /// <summary>
    /// Built once on first use and then reused. Shown returns the layer unchanged, while Hidden and
    /// Translucent both drop the background layer and carry the boss body over to the rebuilt
    /// layer.
    /// </summary>
    private static IdentityTable<PhantoonBodyVisibility, Func<GameplaySceneLayer, GameplaySceneLayer>>
        PhantoonSceneForPhantoonBodyVisibility =>
        field ??= new IdentityTable<PhantoonBodyVisibility, Func<GameplaySceneLayer, GameplaySceneLayer>>(
            new Dictionary<PhantoonBodyVisibility, Func<GameplaySceneLayer, GameplaySceneLayer>>
            {
                [PhantoonBodyVisibility.Shown] =
                    ordinary => ordinary,
                [PhantoonBodyVisibility.Hidden] =
                    ordinary => new GameplaySceneLayer(
                        ordinary.View with { ShownLayers = ordinary.View.ShownLayers & ~ScreenLayers.Background },
                        ordinary.Rooms, ordinary.BackgroundLineScrolls) { BossBody = ordinary.BossBody },
                [PhantoonBodyVisibility.Translucent] =
                    ordinary => new GameplaySceneLayer(
                        ordinary.View with { ShownLayers = ordinary.View.ShownLayers & ~ScreenLayers.Background },
                        ordinary.Rooms, ordinary.BackgroundLineScrolls) { BossBody = ordinary.BossBody },
            });

    /// <summary>
    /// Maps the body visibility to its scene adjustment through the table above.
    /// </summary>
    private static GameplaySceneLayer PhantoonScene(PhantoonDisplaySnapshot phantoon, GameplaySceneLayer ordinary) =>
        PhantoonSceneForPhantoonBodyVisibility[phantoon.BodyVisibility](ordinary);

    /// <summary>
    /// Phantoon's translucent body blend over the ordinary scene.
    /// </summary>
    private static GameplayBlendLayer PhantoonTranslucence(GameplaySceneLayer gameplay) =>
        new(gameplay, ScreenWindow.Closed, false, PhantoonTranslucenceBlend.Body, overlayBehind: null, backgroundBehind: true);

    /// <summary>
    /// The x-ray scene, or null when the frame shows no blended x-ray room.
    /// </summary>
    private static LayeredScene? CaptureXray(GameplayDisplayFrame frame, OrdinaryRoomFrameLatch latched,
        OrdinaryGameplayBase basis)
    {
        // Returns null unless an x-ray is live and its warm-up already shows the blended room.
        if (frame.FrameEnd.Xray is not { } xray || !xray.WarmUp.ShowsBlendedRoom)
        {
            return null;
        }

        bool beamFinishing = xray.FinishedThisFrame;
        bool warmingUp = !xray.WarmUp.IsOver;
        GameplaySceneLayer ordinary = basis.Room;
        GameplayLatchedScene scene = latched.Scene;
        // The blend mode depends on the room, any fireflea darkness and the boss.
        XrayRoomBlendMode mode = XrayRoomDisplayRules.Select(scene.Room, latched.Fireflea, scene.Boss);
        XrayRevealPlane? reveal = mode.RevealsBlocks ? latched.XrayReveal : null;
        GameplaySceneView view = ordinary.View;
        // With a reveal plane, the background scroll is set to the foreground scroll.
        view = reveal is not null
            ? view with
            {
                BackgroundScroll = new Offset16<BackgroundPixels>(view.ForegroundScroll.X, view.ForegroundScroll.Y),
            }
            : view;
        // This overrides any shown layers from the base, including boss-hidden and door-transition
        // choices: field and sprites only when the room hides its background under x-ray and the
        // mode keeps backgrounds, otherwise all layers.
        view = view with { ShownLayers = scene.Room.XrayHidesBackground && mode.KeepsBackgrounds
            ? ScreenLayers.Field | ScreenLayers.Sprites
            : ScreenLayers.All };
        // With a reveal plane, the background becomes that plane, the line scrolls take their
        // default and the boss body is dropped; without one, the base layer is copied under the
        // new view.
        GameplaySceneLayer withoutBlocks = reveal is null
            ? new GameplaySceneLayer(view, ordinary.Rooms, ordinary.BackgroundLineScrolls)
                { BossBody = ordinary.BossBody }
            : new GameplaySceneLayer(view, ordinary.Rooms with
                { Background = new XrayRevealBackground(reveal) }) { BossBody = null };
        // The room-effect overlay is kept as a light layer unless the mode keeps darkness.
        OverlayBlendLayer? light = mode.KeepsDarkness
            ? null
            : GameplayEffectCapture.CaptureRoomFxOverlay(latched.EffectOverlay);
        bool subtract = scene.Blend?.Operation == BlendOperation.Subtract;
        FadeLevelColour grey = GreyOf(mode);
        // A brighter fireflea shade raises the grey, e.g. a grey red level of 4 and a fireflea red
        // level of 9 give a grey of level 9.
        if (latched.Fireflea is { } fireflea
            && fireflea.Shade.FadeLevels.Red > grey.Red)
        {
            grey = FadeLevelColour.Grey(fireflea.Shade.FadeLevels.Red);
        }

        FadeLevelColour tint = grey;
        // On the frame the beam finishes, the tint is cleared unless the mode keeps darkness.
        if (beamFinishing && !mode.KeepsDarkness)
        {
            tint = XrayWindowRenderDefinitions.NoTint;
        }

        // The backdrop clears when the beam finishes, or when the phase is Closing or Finish and
        // the closing beam is no longer shown.
        bool clearBackdrop = beamFinishing
            || (xray.BeamPhase is XrayBeamPhase.Closing or XrayBeamPhase.Finish && !xray.Closing.ShowsBeam);
        // While warming up, the frame's paint is kept; afterwards the backdrop is black when
        // clearing and the active x-ray backdrop otherwise.
        FramePaint paint = warmingUp
            ? frame.Paint
            : frame.Paint.WithBackdrop(clearBackdrop
                ? RgbColor.Black
                : XrayWindowRenderDefinitions.ActiveBackdrop);
        // The beam window opens only after warm-up, while the backdrop is not clearing and a beam
        // phase is active; it is placed from the unshaken camera.
        ScreenWindow window = warmingUp || clearBackdrop
            || xray.BeamPhase == XrayBeamPhase.NoBeam
            ? ScreenWindow.Closed
            : GameplayEffectCapture.CaptureXrayWindow(xray, latched.Scrolls.ForegroundPosition);
        GameplayBlendLayer blended = new(withoutBlocks, window, mode.RevealsBlocks,
            new XrayDimmingBlend(mode, subtract, tint.ToColour()), light, false);
        // The x-ray scene holds only the blend and the HUD, so Compose's power bomb glow, message
        // box and suit pickup layers are not added on these frames.
        return new LayeredScene(paint, [blended, basis.Hud], DisplayBrightness.Full);
    }

    /// <summary>
    /// Only modes that wash grey get the reveal tint; every other mode starts untinted.
    /// </summary>
    private static FadeLevelColour GreyOf(XrayRoomBlendMode mode) =>
        !mode.WashesGrey ? XrayWindowRenderDefinitions.NoTint : XrayWindowRenderDefinitions.RevealTint;
}
