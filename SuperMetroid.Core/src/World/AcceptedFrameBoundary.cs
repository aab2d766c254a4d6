using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.MorphBallEye;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.Core.World;

/// <summary>
/// The copy of frame state made as a new frame begins: the only complete
/// picture of the frame that just ended. The moment the screen shows this
/// frame is a separate decision, made by which view is handed pixels.
/// </summary>
internal sealed partial class AcceptedFrameBoundary : IStateGraphNode
{
    private readonly AcceptedFrameInput _input;
    private readonly BackgroundScrollState _backgroundScroll;
    private readonly GameplayDisplayState _display;
    private readonly IFrameColourLatch _colours;
    private readonly SpriteFrameBuffer _displayedSprites;
    private readonly GameplayScreenLayers _screenLayers;
    private readonly SpriteFrameBuffer _sprites;
    private readonly SamusFrameState _player;
    private readonly HudState _hud;

    /// <summary>
    /// Not serialized; HudPicturesIn rebuilds it on first use after it is null.
    /// </summary>
    [NonSerialized]
    private HudPictures? _hudPictures;
    internal readonly ActiveRoomState room;
    private readonly SamusSuitPickupState _suitPickup;
    private readonly XrayReveal _xray;

    internal AcceptedFrameBoundary(AcceptedFrameBoundaryDependencies dependencies)
    {
        _input = dependencies.Input;
        _backgroundScroll = dependencies.BackgroundScroll;
        _display = dependencies.Display;
        _colours = dependencies.Colours;
        _displayedSprites = dependencies.DisplayedSprites;
        _screenLayers = dependencies.ScreenLayers;
        _sprites = dependencies.Sprites;
        _player = dependencies.Player;
        room = dependencies.Room;
        _hud = dependencies.Hud;
        _suitPickup = dependencies.SuitPickup;
        _xray = dependencies.Xray;
    }

    /// <summary>
    /// A frame begins: the frame past is written in full, the sprites it left
    /// behind leave with it, and the controller's buttons are latched for the
    /// new frame.
    /// </summary>
    public void BeginAcceptedFrame(ControllerButton playerInput)
    {
        // The frame that just ended is published before the new buttons are latched, so the
        // snapshot never mixes in input meant for the next frame.
        PublishAcceptedFrame();
        _input.Latch(playerInput);
    }

    /// <summary>
    /// Loading has no frame to begin: the frame state is still published so
    /// the screen keeps a complete picture while the next room is prepared.
    /// </summary>
    internal void PublishWhileLoading() => PublishAcceptedFrame();

    private void PublishAcceptedFrame()
    {
        // This must run first: the room latch reads _displayedSprites when it latches colours, so
        // swapping this below the room latch would colour the previous frame's sprites.
        _displayedSprites.LatchFrom(_sprites);
        // Latched before the room frame, which reads _screenLayers.Displayed for ordinary rooms.
        _screenLayers.Latch();
        var hud = _hud.Shown();
        // Without a room only the HUD is latched.
        _display.Latched = room.Scope is { } scope
            ? LatchRoomFrame(scope, hud)
            : new LatchBeforeFirstRoom(hud);
    }

    /// <summary>
    /// Every branch returns a latch with the same colours, latched once up front.
    /// </summary>
    private RoomFrameLatch LatchRoomFrame(RoomScope scope, ShownHud hud)
    {
        var sources = scope.Enemies.DisplaySources;
        // The colours are latched against the sprites this frame displays.
        var paint = _colours.LatchColours(scope, _displayedSprites);
        var scroll = new GameplayRenderSnapshot(
            _backgroundScroll.ForegroundPosition,
            _backgroundScroll.ForegroundScroll,
            _backgroundScroll.BackgroundScroll,
            scope.Enemies.Earthquake.LastRoomShake);
        var fxOverlay = scope.FxOverlay.CaptureForDisplay();
        // Display latches run after the effect overlay is captured and before the beam cone and
        // scene are read.
        foreach (var latch in scope.DisplayLatches)
            latch.LatchDisplay();
        var beamCone = sources.LatchedBeamCone;
        var scene = CaptureScene(scope);
        // The X-ray reveal is captured against the scene latched for this frame.
        var xrayReveal = CaptureXrayReveal(scope, scene);
        var appearance = new RoomAppearanceView(
            scope.Appearance, scope.ArtworkFrames, scope.Looks);
        var roomData = scope.LevelData;
        var picturedHud = HudPicturesIn(scope.HudPictures.Sheet).Pictured(hud);
        var overlay = RoomEffectOverlay.Latch(fxOverlay, scope.FxOverlayPictures, appearance);
        var tints = CaptureTints(scope);
        var floor = scope.Floor;
        // A room with a floor uses a perspective latch only when a flown floor or a turning
        // elevator is present, with the flown floor checked first; otherwise it falls through to
        // the ordinary latch.
        if (floor is not null)
        {
            var floorView = sources.FlownFloor;
            if (floorView is { } textBox)
                return new PerspectiveFloorFrameLatch(hud, picturedHud, scroll,
                    fxOverlay, overlay, beamCone, tints,
                    CeresPerspectiveFloors.RidleyGetaway(textBox, sources.FlownFloorWalls),
                    floor.Publish(),
                    new(roomData.BackgroundPlane.Cells, BlockPictures(scope, appearance,
                        roomData.BackgroundPlane, xrayReveal)))
                { Colours = paint };
            // The elevator shaft passes no block layer, so no level blocks are drawn behind it.
            if (_display.ActiveTurningFloor is { } elevator)
                return new PerspectiveFloorFrameLatch(hud, picturedHud, scroll,
                    fxOverlay, overlay, beamCone, tints,
                    CeresPerspectiveFloors.ElevatorShaft(elevator, scroll.ForegroundScroll),
                    floor.Publish(), null) { Colours = paint };
        }
        // The background plane takes part only when background scrolling is driven by it;
        // otherwise blocks resolve from the foreground alone and no plane layer is built.
        var backgroundPlane = _backgroundScroll.BackgroundScrollModes.Source
            == RoomBackgroundSource.Level ? roomData.BackgroundPlane : null;
        // One table serves the foreground, the background and the X-ray layer, so all three draw
        // the same picture for a revealed block.
        var blockPictures = BlockPictures(scope, appearance, backgroundPlane, xrayReveal);
        var bossBody = GameplayLatchedBossBody.Of(sources.BossBody);
        return new OrdinaryRoomFrameLatch(
            hud,
            picturedHud,
            scroll,
            fxOverlay,
            overlay,
            beamCone,
            tints,
            _screenLayers.Displayed,
            RoomBackgroundsOf(scope, appearance,
                new(roomData.ForegroundPlane.Cells, blockPictures),
                backgroundPlane is null ? null
                    : new(backgroundPlane.Cells, blockPictures),
                bossBody?.Body),
            scene,
            bossBody,
            sources.BossBody?.HidesBodyLayer ?? false,
            sources.WavingBody,
            scope.FxOverlay.Fireflea is { } fireflea
                ? new(fireflea.Tint) : null,
            scope.TourianStatues?.DisplayedVerticalOffset,
            xrayReveal is { } revealed
                ? new(revealed.Origin, revealed.Grid, blockPictures) : null)
        { Colours = paint };
    }

    /// <summary>
    /// The scene's blend, sky, room and boss latched now.
    /// </summary>
    private static GameplayLatchedScene CaptureScene(RoomScope scope) => new(
        scope.FxOverlay.Blend, LatchedScrollingSky.Capture(scope.Sky?.State),
        scope.Room.Definition, scope.Enemies.RoomStatus.Boss);

    /// <summary>
    /// The room's level blocks, with X-ray-revealed blocks overriding their
    /// mapped pictures. The foreground plane resolves together with the given
    /// background plane, if any.
    /// </summary>
    private static RoomBlockPictureTable BlockPictures(RoomScope scope,
        RoomAppearanceView appearance, RoomLevelPlane? backgroundPlane,
        XrayRevealedBlocks? reveal)
    {
        // A turning floor that hides the level blocks leaves none drawn.
        if (scope.Room.State.TurningFloor.HidesLevelBlocks)
            return RoomBlockPictureTable.NoneDrawn(scope.BlockPictures.Sheet);
        // Only grid entries that are RevealedBlock override pictures; with no reveal the override
        // list is empty.
        return scope.BlockPictures.Resolve(
            scope.LevelData.ForegroundPlane, backgroundPlane, appearance,
            reveal?.Grid.Blocks.OfType<RevealedBlock>().Select(block => block.Picture)
                ?? []);
    }

    /// <summary>
    /// The room's background layers, the foreground painted in front of the
    /// boss body. While a boss body is shown no other background is drawn.
    /// </summary>
    private RoomBackgrounds RoomBackgroundsOf(
        RoomScope scope, RoomAppearanceView appearance,
        RoomBackgroundLayer foreground, RoomBackgroundLayer? background,
        BossBodyLayer? body)
    {
        // A sky is pictured only when its state has bands, placed at the image's whole extent.
        var sky = scope.Sky is { State.HasBands: true } composer
            ? new SkyPictures(composer.Image.Resolve(appearance,
                RoomBackgroundImagePlacement.Whole(composer.Image.Image)))
            : null;
        // Precedence: a boss body suppresses every other background; otherwise the plane
        // background wins over the sky, the sky wins over the library picture, and with none of
        // them nothing is shown.
        var shown = body is null
            ? (background, sky) switch
            {
                (null, null) => scope.BackgroundImage switch
                {
                    // The picture is placed at its own whole extent.
                    RoomLibraryBackgroundPicture.Drawn picture
                        => new LibraryImageBackground(picture.Image.Resolve(
                            appearance,
                            RoomBackgroundImagePlacement.Whole(picture.Image.Image))),
                    _ => ShownRoomBackground.Nothing,
                },
                (null, { } skyPictures) => new SkyBackground(skyPictures),
                _ => new RoomPlaneBackground(background),
            }
            : ShownRoomBackground.Nothing;
        // A room shows its warnings at one depth only.
        var backgroundWarning = scope.Warnings?.WithBackground.Shown(appearance);
        var foregroundWarning = scope.Warnings?.WithForeground.Shown(appearance);
        // Both depths at once is treated as a broken room definition and fails the whole publish.
        if (backgroundWarning is not null && foregroundWarning is not null)
            throw new InvalidOperationException(
                scope.Room.Definition.Name + " shows warnings at both the background's and the foreground's depths.");
        return new RoomBackgrounds(foreground, shown,
            room.DoorSourceBackground, backgroundWarning ?? foregroundWarning,
            scope.Floor?.Publish());
    }

    private HudPictures HudPicturesIn(SpriteSheet sheet)
    {
        // Derived state, rebuilt when a scope brings a different HUD sheet.
        var pictures = _hudPictures;
        // The sheet is compared by reference, so a different sheet instance rebuilds the pictures
        // even when its contents match.
        if (pictures is null || !ReferenceEquals(pictures.Sheet, sheet))
            return _hudPictures = new HudPictures(sheet);
        return pictures;
    }

    private GameplayLatchedTints CaptureTints(RoomScope scope) => new(
        scope.BombProjectiles.PowerBombExplosion.Blast.GlowColor,
        _suitPickup.BeamColor);

    /// <summary>
    /// The block reveal a room draws this frame, captured only when X-ray is
    /// active and the room and its boss allow blocks to be revealed.
    /// </summary>
    private XrayRevealedBlocks? CaptureXrayReveal(RoomScope scope,
        GameplayLatchedScene scene)
    {
        // The reveal rules are consulted only while X-ray is active; a null result leaves the
        // ordinary latch without a reveal layer.
        if (!_player.Samus.Xray.IsActive
            || !XrayBlockRevealRules.RevealsBlocks(scene.Room, scene.Boss))
            return null;
        return _xray.Reveal(scope);
    }
}
