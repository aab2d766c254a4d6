/*
 * Collects what an opened room needs while its setup runs, then packages it into a RoomScope. The
 * constructor checks and stores the door, room, assets, camera and bomb projectiles, and starts
 * empty artwork, appearance and look selections. Setup steps then call the Compose methods, each
 * of which fills one slot such as the room main, the sky state, the Ceres haze or the tourian
 * statue room. Several Compose methods assign Main, so the last one called decides it. Complete
 * reads these slots, adds the per-room systems passed to it and builds the picture resolvers for
 * the scope.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Areas.Maridia;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.Core.World;

// An opened room under construction. The setup chain fills in effects, the room main, the sky
// and the tourian statue room one step at a time; Complete hands the result to a new RoomScope.
internal sealed partial class RoomScopeConstruction : IDoorEventLoad
{
    [StateGraph(StateAs.Constructor)]
    private readonly RoomEntry entry;

    [StateGraph(StateAs.Field)]
    private readonly CeresElevatorArrivalState _ceresElevatorArrival;

    [StateGraph(StateAs.Field)]
    private readonly RoomMainHandOvers _handOvers;

    /// <summary>
    /// Set only by ComposeSkyBands and read only by ComposeSkyMain, so ComposeSkyBands must run
    /// before ComposeSkyMain for the flag to have any effect.
    /// </summary>
    private bool _setupSpawnedSkyBands;

    public RoomScopeConstruction(
        DoorDefinition door,
        SelectedRoom room,
        LoadedRoomAssets assets,
        RoomEntry entry,
        ScrollBoundaryCamera camera,
        SamusBombProjectileSystem bombProjectiles,
        RoomMainHandOvers handOvers)
    {
        this.entry = entry;
        // The elevator arrival state is taken from the entry now and copied into the scope by
        // Complete.
        _ceresElevatorArrival = Ensure.NotNull(entry, nameof(entry)).CeresElevatorArrival;
        _handOvers = Ensure.NotNull(handOvers, nameof(handOvers));
        Door = Ensure.NotNull(door, nameof(door));
        Room = Ensure.NotNull(room, nameof(room));
        Assets = Ensure.NotNull(assets, nameof(assets));
        // Nullable, so an entry may carry no load station; the scope receives whatever the entry
        // had.
        LoadStation = entry.LoadStation;
        // Warnings exist only when a written picture sheet was loaded for the tileset.
        Warnings = assets.Pictures.Written.TryGetValue(assets.Tileset, out WrittenPictureSheet? sheet)
            ? new RoomWarnings(sheet)
            : null;
        // These start empty for each construction, and Complete hands the same instances to the
        // scope, so selections made during setup carry over.
        ArtworkFrames = new ArtworkFrameSelections();
        Appearance = new RoomAppearance();
        Looks = new EncounterLooks();
        Camera = Ensure.NotNull(camera, nameof(camera));
        BombProjectiles = Ensure.NotNull(bombProjectiles, nameof(bombProjectiles));
    }

    public DoorDefinition Door { get; }
    public SelectedRoom Room { get; }
    public LoadedRoomAssets Assets { get; }
    public LoadStation? LoadStation { get; }
    public RoomWarnings? Warnings { get; }
    public ArtworkFrameSelections ArtworkFrames { get; }
    public RoomAppearance Appearance { get; }
    public EncounterLooks Looks { get; }
    public RoomLevelData LevelData => Assets.LevelData;
    public ScrollBoundaryCamera Camera { get; }
    public SamusBombProjectileSystem BombProjectiles { get; }
    /// <summary>
    /// Set by ComposeSkyMain; if it stays null, Complete gives the scope no sky.
    /// </summary>
    internal ScrollingSkyState? ScrollingSky { get; set; }
    /// <summary>
    /// Assigned directly by setup code and passed through to the scope unchanged; null means the
    /// room has no floor.
    /// </summary>
    public RoomFloor? Floor { get; set; }
    public TurningFloorTransform? ShownTurningFloor { get; private set; }
    public CeresHazeState? CeresHaze { get; private set; }
    public TourianStatueRoom? TourianStatueRoom { get; private set; }
    public IRoomMain? Main { get; private set; }
    public CeresElevatorShaftRoomMainState? CeresElevatorShaft { get; private set; }

    internal void ComposeSkyMain(ScrollingSky sky, EscapeExplosionSite explosions)
    {
        // && binds tighter than ||, so bands spawn when the FX selected for this door spawns them,
        // or when ComposeSkyBands ran earlier. For example, a room with no FX at all still gets
        // bands if ComposeSkyBands was called first.
        var spawnsBands = Room.State.Fx?.Select(Door) is { } active
            && RoomFxTypes.Of(active.Type).SpawnsSkyBands
            || _setupSpawnedSkyBands;
        var scrollingSky = new ScrollingSkyState(sky, spawnsBands);
        ScrollingSky = scrollingSky;
        Main = new ScrollingSkyMain(scrollingSky, explosions);
    }

    internal void ComposeEscapeMain(
        EscapeExplosionSite site,
        EscapeDiagonalShaking? diagonal)
    {
        // Without diagonal shaking only the explosion site drives the main; with it, the quake
        // also receives the escape-quake hand-over.
        Main = new EscapeShakingMain(
            site,
            diagonal is null ? null : new EscapeDiagonalQuake(diagonal, _handOvers.EscapeQuake));
    }

    internal void ComposeElevatubeMain()
    {
        // The elevatube state starts from the fraction handed over from the previous room main.
        Main = new MaridiaElevatubeMain(new MaridiaElevatubeRoomMainState(_handOvers.ElevatubeFraction));
    }

    internal void ComposeElevatorShaftMain(CeresElevatorShaftRoomMainState shaft)
    {
        Main = new CeresElevatorShaftMain(shaft);
    }

    /// <summary>
    /// Builds the shaft state and exposes its turning floor transform, but does not set Main;
    /// ComposeElevatorShaftMain does that with a shaft passed in.
    /// </summary>
    public void ShowShaftLevelAndStartTurn()
    {
        var shaft = new CeresElevatorShaftRoomMainState(_handOvers.ShaftTurnToDebris);
        CeresElevatorShaft = shaft;
        ShownTurningFloor = shaft.Transform;
    }

    internal void ComposeSkyBands()
    {
        _setupSpawnedSkyBands = true;
    }

    internal void ComposeCeresHaze(CeresHazeTint tint, bool immediateViewport)
    {
        CeresHaze = new CeresHazeState(tint, immediateViewport);
    }

    internal void ComposeTourianStatueRoom(RoomLiquidSurfaceLine water)
    {
        TourianStatueRoom = new TourianStatueRoom(water);
    }

    internal void ComposeFallingDebrisMain()
    {
        // Takes the same ShaftTurnToDebris hand-over as the shaft state built in
        // ShowShaftLevelAndStartTurn.
        Main = new CeresFallingDebrisMain(new CeresFallingDebrisRoomMainState(_handOvers.ShaftTurnToDebris));
    }

    internal void ComposeRidleyGetawayMain(RoomFloor floor)
    {
        Main = new CeresRidleyGetawayMain(floor);
    }

    internal void ComposeCrocomireRumbleMain(CrocomireEnemyState crocomire)
    {
        Main = new CrocomireRoomShakingMain(crocomire);
    }

    internal void ComposeDachoraShaftCameraMain()
    {
        Main = new DachoraShaftCameraMain();
    }

    public RoomScope Complete(
        RoomBlockAnimations blockAnimations,
        RoomFxOverlayState fxOverlay,
        ColourEffectSystem colourEffects,
        SamusProjectileSystem projectiles,
        RoomObjectSystem roomObjects,
        RoomEnemySystem enemies,
        TourianStatueSequence? tourianStatues)
    {
        // Arguments that the scope requires go through Ensure.NotNull, while tourianStatues, Main,
        // Floor, CeresHaze, Warnings and Sky may reach the scope as null. Every picture resolver
        // is created here from the tileset's pictures, so each call to Complete builds new
        // resolvers.
        return new RoomScope
        {
            Door = Door,
            Room = Room,
            Assets = Assets,
            LoadStation = LoadStation,
            CeresElevatorArrival = _ceresElevatorArrival,
            LevelData = LevelData,
            Camera = Camera,
            ArtworkFrames = ArtworkFrames,
            Appearance = Appearance,
            Looks = Looks,
            BlockPictures = new RoomBlockPictureResolver(Assets.BlockSheet),
            // The background artwork is looked up for the tileset; it draws through the block sheet.
            BackgroundImage = RoomLibraryBackgroundPicture.Of(
                Room.State.Background,
                background => new RoomBackgroundImageResolver(
                    Assets.Pictures.Background(background, background.PictureFor(Door), Assets.Tileset),
                    Assets.BlockSheet)),
            Warnings = Warnings,
            FxOverlayPictures = new WrittenPictureResolver(Assets.Pictures.FxOverlay(Assets.Tileset)),
            HudPictures = Assets.Pictures.Hud(Assets.Tileset),
            MessageBoxes = Assets.Pictures.MessageBox(Assets.Tileset),
            Sky = ScrollingSky is { } scrollingSky
                ? new RoomSky(scrollingSky, new RoomBackgroundImageResolver(
                    Assets.Pictures.Sky(scrollingSky.Sky, Assets.Tileset),
                    Assets.BlockSheet))
                : null,
            Floor = Floor,
            Projectiles = Ensure.NotNull(projectiles, nameof(projectiles)),
            BombProjectiles = BombProjectiles,
            FxOverlay = Ensure.NotNull(fxOverlay, nameof(fxOverlay)),
            SamusGround = Room.Definition.Ground,
            ColourEffects = Ensure.NotNull(colourEffects, nameof(colourEffects)),
            CeresHaze = CeresHaze,
            BlockAnimations = Ensure.NotNull(blockAnimations, nameof(blockAnimations)),
            TourianStatues = tourianStatues,
            Main = Main,
            Enemies = Ensure.NotNull(enemies, nameof(enemies)),
            RoomObjects = Ensure.NotNull(roomObjects, nameof(roomObjects))
        };
    }
}
