/*
 * Builds, as static data, the enemy population for each room state listed here. Each get-only
 * property holds either a placed definition (an Id, a list of RoomEnemyPlacement entries and a
 * RamTripwireByte) or an empty definition that has only an Id. A placement combines an enemy id, a
 * room-pixel position, contact, processing and presence flags, a frame-hitbox switch and a
 * settings record whose type comes from the imported namespaces. Lists gathers all 44 definitions
 * in declaration order, and the last field passes this type to
 * StateGraphCatalogInitializations.Mark. Static initializers run in textual order, so shared data
 * must stay above its users, and Lists and Mark must stay below everything they read.
 */
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Animals;
using SuperMetroid.Core.Enemies.Boyon;
using SuperMetroid.Core.Enemies.Choot;
using SuperMetroid.Core.Enemies.Crawlers;
using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Enemies.FaceBlocks;
using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.Enemies.Kago;
using SuperMetroid.Core.Enemies.KiHunters;
using SuperMetroid.Core.Enemies.MorphBallEye;
using SuperMetroid.Core.Enemies.Platforms;
using SuperMetroid.Core.Enemies.PipeBugs;
using SuperMetroid.Core.Enemies.Ripper;
using SuperMetroid.Core.Enemies.Sbug;
using SuperMetroid.Core.Enemies.Skultera;
using SuperMetroid.Core.Enemies.SpacePirates;
using SuperMetroid.Core.Enemies.Waver;
using SuperMetroid.Core.Enemies.YappingMaws;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World.RoomStates;

internal static partial class CrateriaRoomEnemyPopulationDefinitions
{
    /// <summary>
    /// Six FaceBlock placements laid out as a 3×2 grid. The columns are at x 128, 256 and 384,
    /// which is 128 px apart. The rows are at y 72 and 184, which is 184 − 72 = 112 px apart. All
    /// six face Left with TriggerDistance 0, are SolidToSamus, and only animate. Both
    /// FinalMissileBombway definitions receive this one array instance, so any change to the array
    /// or to an element shows up in both states. This field is initialized in textual order along
    /// with the property initializers. Moving it below its two users would hand them null
    /// placements. The entries are not sorted by x; keep them in the order written.
    /// </summary>
    private static readonly RoomEnemyPlacement[] FinalMissileBombwayFaceBlocks =
    [
        new(
            EnemyDefinitionId.FaceBlock,
            EnemyPlacing.At(new Position16<RoomPixels>(x: 256, y: 72)),
            EnemyContact.SolidToSamus,
            EnemyProcessing.Animates,
            EnemyPresence.None,
            CollidesByFrameHitboxes: false,
            new FaceBlockSpawnSettings(TriggerDistance: 0, Facing: HorizontalDirection.Left)),
        new(
            EnemyDefinitionId.FaceBlock,
            EnemyPlacing.At(new Position16<RoomPixels>(x: 128, y: 72)),
            EnemyContact.SolidToSamus,
            EnemyProcessing.Animates,
            EnemyPresence.None,
            CollidesByFrameHitboxes: false,
            new FaceBlockSpawnSettings(TriggerDistance: 0, Facing: HorizontalDirection.Left)),
        new(
            EnemyDefinitionId.FaceBlock,
            EnemyPlacing.At(new Position16<RoomPixels>(x: 384, y: 72)),
            EnemyContact.SolidToSamus,
            EnemyProcessing.Animates,
            EnemyPresence.None,
            CollidesByFrameHitboxes: false,
            new FaceBlockSpawnSettings(TriggerDistance: 0, Facing: HorizontalDirection.Left)),
        new(
            EnemyDefinitionId.FaceBlock,
            EnemyPlacing.At(new Position16<RoomPixels>(x: 128, y: 184)),
            EnemyContact.SolidToSamus,
            EnemyProcessing.Animates,
            EnemyPresence.None,
            CollidesByFrameHitboxes: false,
            new FaceBlockSpawnSettings(TriggerDistance: 0, Facing: HorizontalDirection.Left)),
        new(
            EnemyDefinitionId.FaceBlock,
            EnemyPlacing.At(new Position16<RoomPixels>(x: 256, y: 184)),
            EnemyContact.SolidToSamus,
            EnemyProcessing.Animates,
            EnemyPresence.None,
            CollidesByFrameHitboxes: false,
            new FaceBlockSpawnSettings(TriggerDistance: 0, Facing: HorizontalDirection.Left)),
        new(
            EnemyDefinitionId.FaceBlock,
            EnemyPlacing.At(new Position16<RoomPixels>(x: 384, y: 184)),
            EnemyContact.SolidToSamus,
            EnemyProcessing.Animates,
            EnemyPresence.None,
            CollidesByFrameHitboxes: false,
            new FaceBlockSpawnSettings(TriggerDistance: 0, Facing: HorizontalDirection.Left)),
    ];

    /// <summary>
    /// EastOcean has 13 placements. Five Choots share the VeryWide path, 3 pattern loops and jump
    /// delay 16. Five Skulteras share speed, radius 16 and angle step 2, and differ only in start
    /// direction and processing. Three SuspensorPlatforms sit on one row at y 1264. Only the
    /// Skulteras at x 964 and 1237 add OffScreen processing; the other eleven entries only animate.
    /// The platforms are SolidToSamus, have zero speed and 40 vertical acceleration updates, and
    /// sit 256 then 248 px apart (1216 → 960 → 712). RamTripwireByte 10 is written per room and is
    /// not computed from the 13 entries.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition EastOcean { get; } = new(
        Id: "EastOcean",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Choot,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 336, y: 1356)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new ChootSpawnSettings(ChootFallingPath.VeryWide, PatternLoops: 3, JumpDelay: 16)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Choot,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 400, y: 1292)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new ChootSpawnSettings(ChootFallingPath.VeryWide, PatternLoops: 3, JumpDelay: 16)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Choot,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 532, y: 1340)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new ChootSpawnSettings(ChootFallingPath.VeryWide, PatternLoops: 3, JumpDelay: 16)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Choot,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1480, y: 1470)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new ChootSpawnSettings(ChootFallingPath.VeryWide, PatternLoops: 3, JumpDelay: 16)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Choot,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 176, y: 1308)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new ChootSpawnSettings(ChootFallingPath.VeryWide, PatternLoops: 3, JumpDelay: 16)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Skultera,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 252, y: 1379)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SkulteraSpawnSettings(
                    Speed: SignedSixteenSixteen.FromWholePixels(1),
                    StartDirection: HorizontalDirection.Left,
                    Radius: 16,
                    AngleStep: RotationAngle.FromSteps(2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Skultera,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 469, y: 1393)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SkulteraSpawnSettings(
                    Speed: SignedSixteenSixteen.FromWholePixels(1),
                    StartDirection: HorizontalDirection.Right,
                    Radius: 16,
                    AngleStep: RotationAngle.FromSteps(2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Skultera,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 788, y: 1415)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SkulteraSpawnSettings(
                    Speed: SignedSixteenSixteen.FromWholePixels(1),
                    StartDirection: HorizontalDirection.Left,
                    Radius: 16,
                    AngleStep: RotationAngle.FromSteps(2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Skultera,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 964, y: 1387)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SkulteraSpawnSettings(
                    Speed: SignedSixteenSixteen.FromWholePixels(1),
                    StartDirection: HorizontalDirection.Right,
                    Radius: 16,
                    AngleStep: RotationAngle.FromSteps(2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Skultera,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1237, y: 1399)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SkulteraSpawnSettings(
                    Speed: SignedSixteenSixteen.FromWholePixels(1),
                    StartDirection: HorizontalDirection.Right,
                    Radius: 16,
                    AngleStep: RotationAngle.FromSteps(2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SuspensorPlatform,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1216, y: 1264)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new PlatformSpawnSettings(
                    Movement: HorizontalDirection.Left,
                    Speed: SignedSixteenSixteen.Zero,
                    VerticalAccelerationUpdates: 40)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SuspensorPlatform,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 960, y: 1264)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new PlatformSpawnSettings(
                    Movement: HorizontalDirection.Left,
                    Speed: SignedSixteenSixteen.Zero,
                    VerticalAccelerationUpdates: 40)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SuspensorPlatform,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 712, y: 1264)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new PlatformSpawnSettings(
                    Movement: HorizontalDirection.Left,
                    Speed: SignedSixteenSixteen.Zero,
                    VerticalAccelerationUpdates: 40)),
        ],
        RamTripwireByte: 10);

    /// <summary>
    /// CrateriaPowerBombs has three Alcoons on row y 216, at x 136, 264 and 376, with gaps of 128
    /// then 112 px. They take EnemySpawnSettings.None, which this file uses for every enemy that
    /// has no per-placement settings record. All three add OffScreen processing. The positional
    /// arguments (id, placing, contact, processing, presence) must follow the RoomEnemyPlacement
    /// constructor's order. CollidesByFrameHitboxes is named but stays in its own slot, and that is
    /// what lets the settings argument follow it positionally; moving it elsewhere would stop the
    /// call from compiling. RamTripwireByte is 3.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition CrateriaPowerBombs { get; } = new(
        Id: "CrateriaPowerBombs",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Alcoon,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 136, y: 216)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Alcoon,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 264, y: 216)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Alcoon,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 376, y: 216)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
        ],
        RamTripwireByte: 3);

    /// <summary>
    /// Terminator has three Wavers stepping through the room at y 348, 480 and 610, facing Right,
    /// Left, Right, followed by six Zoomers. Every Zoomer has Orientation OnFloor and a CrawlSpeed
    /// of FromPixelFraction(3, 4). Apart from position, BlockSide is their only difference,
    /// switching between OnLeftWall and OnRightWall. The Zoomers at (888, 304) and (376, 560) and
    /// all three Wavers add OffScreen processing; the other four Zoomers only animate.
    /// RamTripwireByte is 9.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition Terminator { get; } = new(
        Id: "Terminator",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Waver,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 790, y: 348)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new WaverSpawnSettings(Facing: HorizontalDirection.Right)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Waver,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 531, y: 480)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new WaverSpawnSettings(Facing: HorizontalDirection.Left)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Waver,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 258, y: 610)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new WaverSpawnSettings(Facing: HorizontalDirection.Right)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 888, y: 304)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnLeftWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(3, 4))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1176, y: 160)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(3, 4))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 745, y: 470)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(3, 4))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 519, y: 586)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnLeftWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(3, 4))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 376, y: 560)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnLeftWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(3, 4))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 664, y: 416)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(3, 4))),
        ],
        RamTripwireByte: 9);

    /// <summary>
    /// FinalMissileBombwayWhenZebesAwake reuses the face-block array instead of building its own
    /// list. This state and FinalMissileBombwayDefault therefore describe the same six placements
    /// through one shared instance: only the Id differs, and both use RamTripwireByte 0. To give
    /// one state different face blocks, point it at a new array rather than editing the shared one,
    /// because an edit to the shared array changes both. This property must stay below
    /// FinalMissileBombwayFaceBlocks, since its initializer reads that field during type
    /// initialization.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition FinalMissileBombwayWhenZebesAwake { get; } = new(
        Id: "FinalMissileBombwayWhenZebesAwake",
        Placements: FinalMissileBombwayFaceBlocks,
        RamTripwireByte: 0);

    /// <summary>
    /// FinalMissileBombwayDefault is the second reader of FinalMissileBombwayFaceBlocks. Its
    /// definition object is separate from the WhenZebesAwake one, because each property initializer
    /// calls the constructor once. The Placements argument, however, is the same array reference,
    /// and RamTripwireByte is 0 in both. As with every entry in this file, the Id string equals the
    /// property name. Keep the two in step when renaming, since nothing here checks that they
    /// match.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition FinalMissileBombwayDefault { get; } = new(
        Id: "FinalMissileBombwayDefault",
        Placements: FinalMissileBombwayFaceBlocks,
        RamTripwireByte: 0);

    /// <summary>
    /// ParlorWhenZebesAwake has 16 placements: eleven Zoomers, three Skrees and two Rippers. Every
    /// Zoomer uses FromPixelFraction(1, 2), where Terminator uses (3, 4). Orientation is not always
    /// the floor: the pairs include OnLeftWall with BlockSide OnFloor, OnLeftWall with OnCeiling,
    /// OnRightWall with OnFloor, and OnCeiling with OnRightWall. BlockSide can therefore be any
    /// CrawlerSurfaceOrientation value, not only a wall. The Skrees sit at x 766, 702 and 638 (64
    /// px apart) with y 59, 91 and 59. Both Rippers move Left at FromWholePixels(1). Only the first
    /// two Zoomers add OffScreen. RamTripwireByte is 16.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition ParlorWhenZebesAwake { get; } = new(
        Id: "ParlorWhenZebesAwake",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1176, y: 64)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnCeiling,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1055, y: 136)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1096, y: 184)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Skree,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 766, y: 59)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Skree,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 702, y: 91)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Skree,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 638, y: 59)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 416, y: 376)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Ripper,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 440, y: 552)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new RipperSpawnSettings(
                    Speed: SignedSixteenSixteen.FromWholePixels(1),
                    Direction: HorizontalDirection.Left)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 296, y: 1080)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnLeftWall,
                    BlockSide: CrawlerSurfaceOrientation.OnFloor,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 468, y: 1080)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnLeftWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 384, y: 1032)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 360, y: 808)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnLeftWall,
                    BlockSide: CrawlerSurfaceOrientation.OnCeiling,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 490, y: 746)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnRightWall,
                    BlockSide: CrawlerSurfaceOrientation.OnFloor,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 456, y: 632)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 385, y: 277)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnCeiling,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Ripper,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 941, y: 488)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new RipperSpawnSettings(
                    Speed: SignedSixteenSixteen.FromWholePixels(1),
                    Direction: HorizontalDirection.Left)),
        ],
        RamTripwireByte: 16);

    /// <summary>
    /// FlywayBeforeTimebomb has twelve Mellows with no settings record, all with contact None,
    /// Animates only and presence None. They are clustered within x 234–458 and y 62–126. Every
    /// entry is identical apart from its position, so the coordinates are the only data that
    /// differs from one Mellow to the next. RamTripwireByte is 0. Its timebomb counterpart,
    /// FlywayWhenZebesTimebombSet, is an empty definition, so none of these twelve appear in that
    /// state.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition FlywayBeforeTimebomb { get; } = new(
        Id: "FlywayBeforeTimebomb",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 237, y: 97)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 350, y: 92)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 283, y: 96)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 306, y: 73)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 314, y: 101)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 234, y: 66)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 458, y: 107)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 256, y: 118)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 410, y: 88)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 400, y: 126)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 383, y: 62)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 450, y: 65)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// PitWithMorphBallAndMissiles has four walking grey pirates and one wall grey pirate. In this
    /// file CollidesByFrameHitboxes is true for every space pirate placement and false for every
    /// other placement. The three walkers on y 112 (x 616, 505 and 376) have PatrolReach 16; the
    /// walker at (104, 128) has 32. All walkers use slow lasers and FlinchesFromShots. The wall
    /// pirate at (717, 63) is on the Right wall with a fast laser, a fast jump and JumpSpan 32.
    /// ClimbWhenZebesAwake's wall pirates instead use slow settings and span 160. RamTripwireByte
    /// is 5.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition PitWithMorphBallAndMissiles { get; } = new(
        Id: "PitWithMorphBallAndMissiles",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWalking,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 616, y: 112)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WalkingSpacePirateSpawnSettings(
                    Facing: HorizontalDirection.Right,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    ShotWatch: WalkingSpacePirateShotWatch.FlinchesFromShots,
                    PatrolReach: 16)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWall,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 717, y: 63)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WallSpacePirateSpawnSettings(
                    Wall: HorizontalDirection.Right,
                    LaserSpeed: PirateLaserSpeed.Fast,
                    JumpSpeed: WallSpacePirateJumpSpeed.Fast,
                    JumpSpan: 32)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWalking,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 505, y: 112)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WalkingSpacePirateSpawnSettings(
                    Facing: HorizontalDirection.Left,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    ShotWatch: WalkingSpacePirateShotWatch.FlinchesFromShots,
                    PatrolReach: 16)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWalking,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 376, y: 112)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WalkingSpacePirateSpawnSettings(
                    Facing: HorizontalDirection.Right,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    ShotWatch: WalkingSpacePirateShotWatch.FlinchesFromShots,
                    PatrolReach: 16)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWalking,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 104, y: 128)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WalkingSpacePirateSpawnSettings(
                    Facing: HorizontalDirection.Right,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    ShotWatch: WalkingSpacePirateShotWatch.FlinchesFromShots,
                    PatrolReach: 32)),
        ],
        RamTripwireByte: 5);

    /// <summary>
    /// GauntletEntrance has four YappingMaws and three Wavers. The Maws sit on two rows that are
    /// 200 − 56 = 144 px apart. Those at y 56 (x 1032 and 504) attack Down, and those at y 200 (x
    /// 760 and 264) attack Up. All four share ActivationDistance 112. Of the Wavers, only the one
    /// at (570, 125) adds OffScreen processing. The placement order interleaves the kinds (three
    /// Maws, three Wavers, then the fourth Maw) and is kept as written. RamTripwireByte is 3.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition GauntletEntrance { get; } = new(
        Id: "GauntletEntrance",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.YappingMaw,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1032, y: 56)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new YappingMawSpawnSettings(ActivationDistance: 112, Attack: VerticalDirection.Down)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.YappingMaw,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 760, y: 200)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new YappingMawSpawnSettings(ActivationDistance: 112, Attack: VerticalDirection.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.YappingMaw,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 504, y: 56)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new YappingMawSpawnSettings(ActivationDistance: 112, Attack: VerticalDirection.Down)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Waver,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 881, y: 101)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new WaverSpawnSettings(Facing: HorizontalDirection.Left)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Waver,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 570, y: 125)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new WaverSpawnSettings(Facing: HorizontalDirection.Right)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Waver,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 358, y: 119)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new WaverSpawnSettings(Facing: HorizontalDirection.Left)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.YappingMaw,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 264, y: 200)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new YappingMawSpawnSettings(ActivationDistance: 112, Attack: VerticalDirection.Up)),
        ],
        RamTripwireByte: 3);

    /// <summary>
    /// BombTorizoBeforeTimebomb has a single BombTorizo at (219, 179) with no settings record,
    /// contact None and Animates only. The same room's timebomb state,
    /// BombTorizoWhenZebesTimebombSet, holds a Dachora and three Etecoons instead and has no
    /// BombTorizo. Each state is a complete list of its own, so editing this one does not affect
    /// the other. RamTripwireByte here is 0.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition BombTorizoBeforeTimebomb { get; } = new(
        Id: "BombTorizoBeforeTimebomb",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.BombTorizo,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 219, y: 179)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// GreenPiratesShaft has five green walking pirates stacked in a column near x 128–150. They
    /// sit at y 1232, 1312, 1392, 1472 and 1552, one every 80 px, and face Left, Right, Left,
    /// Right, Left in turn. All five use PatrolReach 24, slow lasers, FlinchesFromShots and frame
    /// hitboxes. Two Beetoms share y 984 at x 184 and 72, 112 px apart, with no settings record and
    /// no frame hitboxes. RamTripwireByte is 7.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition GreenPiratesShaft { get; } = new(
        Id: "GreenPiratesShaft",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreenWalking,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 128, y: 1232)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WalkingSpacePirateSpawnSettings(
                    Facing: HorizontalDirection.Left,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    ShotWatch: WalkingSpacePirateShotWatch.FlinchesFromShots,
                    PatrolReach: 24)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreenWalking,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 141, y: 1312)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WalkingSpacePirateSpawnSettings(
                    Facing: HorizontalDirection.Right,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    ShotWatch: WalkingSpacePirateShotWatch.FlinchesFromShots,
                    PatrolReach: 24)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreenWalking,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 139, y: 1392)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WalkingSpacePirateSpawnSettings(
                    Facing: HorizontalDirection.Left,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    ShotWatch: WalkingSpacePirateShotWatch.FlinchesFromShots,
                    PatrolReach: 24)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreenWalking,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 132, y: 1472)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WalkingSpacePirateSpawnSettings(
                    Facing: HorizontalDirection.Right,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    ShotWatch: WalkingSpacePirateShotWatch.FlinchesFromShots,
                    PatrolReach: 24)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreenWalking,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 150, y: 1552)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WalkingSpacePirateSpawnSettings(
                    Facing: HorizontalDirection.Left,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    ShotWatch: WalkingSpacePirateShotWatch.FlinchesFromShots,
                    PatrolReach: 24)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Beetom,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 184, y: 984)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Beetom,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 72, y: 984)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
        ],
        RamTripwireByte: 7);

    /// <summary>
    /// GreenBrinstarElevator has one Elevator at (128, 162) that ignores Samus, processes off
    /// screen and animates. It moves Down with ArrivalY 320, which is 158 more than its spawn y.
    /// ElevatorToBlueBrinstar holds exactly the same values in a separate list, so editing one does
    /// not change the other. RedBrinstarElevator and ForgottenHighwayElevator differ only in spawn
    /// y (194 and 192), which leaves gaps of 126 and 128 to the same ArrivalY. RamTripwireByte is
    /// 0.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition GreenBrinstarElevator { get; } = new(
        Id: "GreenBrinstarElevator",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Elevator,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 128, y: 162)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new ElevatorSpawnSettings(
                    Direction: VerticalDirection.Down,
                    ArrivalY: 320)),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// FinalMissileDefault has two MorphBallEye placements at the same point, (50, 120), that
    /// differ only by settings type. One carries MorphBallEyeMountSpawnSettings with Side Left; the
    /// other carries MorphBallEyeBodySpawnSettings facing Right. Both ignore Samus, process off
    /// screen and use no frame hitboxes. They share the EnemyDefinitionId, so the settings record
    /// is all that tells them apart. Moving one without the other places the two at different
    /// points. The same room's other state, FinalMissileWhenZebesAwake, is empty. RamTripwireByte
    /// is 0.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition FinalMissileDefault { get; } = new(
        Id: "FinalMissileDefault",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.MorphBallEye,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 50, y: 120)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new MorphBallEyeMountSpawnSettings(Side: MorphBallEyeMountSide.Left)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.MorphBallEye,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 50, y: 120)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new MorphBallEyeBodySpawnSettings(Facing: HorizontalDirection.Right)),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// CrateriaMap is an empty definition, built from its Id alone through the single-argument
    /// EmptyRoomEnemyPopulationDefinition constructor. It has no placement list and no
    /// RamTripwireByte. It still takes a slot in Lists, whose elements are
    /// RoomEnemyPopulationDefinition values, so placed and empty definitions must both convert to
    /// that type. The eight empty definitions out of the 44 are CrateriaMap,
    /// FinalMissileWhenZebesAwake, CrateriaSave, ForgottenHighwayElbow, Moat, CrateriaTube,
    /// FlywayWhenZebesTimebombSet and StatuesHallway.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition CrateriaMap { get; } = new("CrateriaMap");

    /// <summary>
    /// FinalMissileWhenZebesAwake is empty, while FinalMissileDefault places a MorphBallEye pair.
    /// Giving this state enemies means switching it to a PlacedRoomEnemyPopulationDefinition,
    /// because the empty type is built here from an Id only and takes no placements or
    /// RamTripwireByte. Its Id string matches the property name, as in every entry of this file.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition FinalMissileWhenZebesAwake { get; } = new("FinalMissileWhenZebesAwake");

    /// <summary>
    /// ClimbWhenZebesTimebombSet has two PirateSilverNinja placements on one row, y 2176, at x 128
    /// and 192 (64 px apart). Both start at the Right post with PostDistance 0, process off screen,
    /// and, like every pirate here, use frame hitboxes. The other two Climb states are
    /// ClimbDefault, with ten Sbugs, and ClimbWhenZebesAwake, with eleven grey wall pirates. None
    /// of the three shares placements with another. RamTripwireByte is 2.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition ClimbWhenZebesTimebombSet { get; } = new(
        Id: "ClimbWhenZebesTimebombSet",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateSilverNinja,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 128, y: 2176)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new NinjaSpacePirateSpawnSettings(
                    StartPost: NinjaSpacePirateStartPost.Right,
                    PostDistance: 0)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateSilverNinja,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 192, y: 2176)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new NinjaSpacePirateSpawnSettings(
                    StartPost: NinjaSpacePirateStartPost.Right,
                    PostDistance: 0)),
        ],
        RamTripwireByte: 2);

    /// <summary>
    /// CrateriaSave is an empty definition built from its Id alone. It appears in Lists between
    /// ClimbWhenZebesTimebombSet and ForgottenHighwayElbow, matching its place in the declaration
    /// order.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition CrateriaSave { get; } = new("CrateriaSave");

    /// <summary>
    /// ForgottenHighwayElbow is empty. The other ForgottenHighway definitions,
    /// ForgottenHighwayKagos and ForgottenHighwayElevator, are placed definitions declared further
    /// down, and each is built independently of this one.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition ForgottenHighwayElbow { get; } = new("ForgottenHighwayElbow");

    /// <summary>
    /// Moat is empty and is created from its Id only, with no placements, like the other seven
    /// EmptyRoomEnemyPopulationDefinition properties in this file.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition Moat { get; } = new("Moat");

    /// <summary>
    /// ClimbDefault has ten Sbugs, all IgnoresSamus, Animates only, MoveForward and
    /// ActivationRadius 80. They sit in tight groups: three near (269–276, 76–114), two near
    /// (491–499, 150–154) and three near (273–277, 291–296). Two more stand alone at (494, 535) and
    /// (278, 1721). Within a group, each member has its own Speed (2 to 4) and InitialAngle steps
    /// (ranging 80 to 240), even though the members start within a few pixels of one another.
    /// RamTripwireByte is 0.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition ClimbDefault { get; } = new(
        Id: "ClimbDefault",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 276, y: 76)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(80),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 272, y: 88)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(144),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 269, y: 114)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(172),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 491, y: 150)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 4,
                    InitialAngle: RotationAngle.FromSteps(200),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 499, y: 154)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(195),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 277, y: 294)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(146),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 276, y: 291)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(96),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 273, y: 296)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(156),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 494, y: 535)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 4,
                    InitialAngle: RotationAngle.FromSteps(240),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 278, y: 1721)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(188),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// WestOcean has two Skulteras with East Ocean's settings, starting Right and Left. It also has
    /// a Weak Zeb with presence Hidden and RespawnsIfKilled; the Zebbo in GauntletEnergyTank is the
    /// only other placement here with a presence flag. A GrappleRipper starts at x 1424, the
    /// midpoint of MinimumX 1376 and MaximumX 1472, leaving 48 px on each side of a 96 px span.
    /// Three Trippers are SolidToSamus with speed FromWholePixels(1) and 0 vertical acceleration
    /// updates, against 40 on East Ocean's platforms. RamTripwireByte is 7.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition WestOcean { get; } = new(
        Id: "WestOcean",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Skultera,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1188, y: 1392)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SkulteraSpawnSettings(
                    Speed: SignedSixteenSixteen.FromWholePixels(1),
                    StartDirection: HorizontalDirection.Right,
                    Radius: 16,
                    AngleStep: RotationAngle.FromSteps(2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Skultera,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 971, y: 1402)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SkulteraSpawnSettings(
                    Speed: SignedSixteenSixteen.FromWholePixels(1),
                    StartDirection: HorizontalDirection.Left,
                    Radius: 16,
                    AngleStep: RotationAngle.FromSteps(2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zeb,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 632, y: 704)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.Hidden | EnemyPresence.RespawnsIfKilled,
                CollidesByFrameHitboxes: false,
                new BrinstarPipeBugSpawnSettings(Kind: BrinstarPipeBugKind.Weak)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.GrappleRipper,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1424, y: 1072)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new GrappleRipperSpawnSettings(
                    Speed: SignedSixteenSixteen.FromWholePixels(1),
                    Direction: HorizontalDirection.Right,
                    MinimumX: 1376,
                    MaximumX: 1472)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Tripper,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 336, y: 216)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new PlatformSpawnSettings(
                    Movement: HorizontalDirection.Left,
                    Speed: SignedSixteenSixteen.FromWholePixels(1),
                    VerticalAccelerationUpdates: 0)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Tripper,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 904, y: 88)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new PlatformSpawnSettings(
                    Movement: HorizontalDirection.Left,
                    Speed: SignedSixteenSixteen.FromWholePixels(1),
                    VerticalAccelerationUpdates: 0)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Tripper,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 880, y: 352)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new PlatformSpawnSettings(
                    Movement: HorizontalDirection.Right,
                    Speed: SignedSixteenSixteen.FromWholePixels(1),
                    VerticalAccelerationUpdates: 0)),
        ],
        RamTripwireByte: 7);

    /// <summary>
    /// ParlorDefault has twenty Sbugs, all MoveForward and IgnoresSamus, clustered near x
    /// 1087–1252, 978–987, 269–325, plus one at (421, 1248). Unlike ClimbDefault, the
    /// ActivationRadius varies: 80 for eight of them, and 128 for the one at (1252, 65), the three
    /// at y 553–575 and the one at (269, 731). It is 160 for the trio at y 39–46, 64 for the trio
    /// at y 698–707, and 32 for the last. Each Sbug keeps its own Speed (2–4) and InitialAngle.
    /// RamTripwireByte is 0.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition ParlorDefault { get; } = new(
        Id: "ParlorDefault",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1214, y: 192)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(170),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1188, y: 201)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(181),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1211, y: 207)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(208),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1252, y: 65)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 4,
                    InitialAngle: RotationAngle.FromSteps(72),
                    ActivationRadius: 128,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1109, y: 42)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(96),
                    ActivationRadius: 160,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1087, y: 46)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(108),
                    ActivationRadius: 160,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1135, y: 39)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(120),
                    ActivationRadius: 160,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 984, y: 195)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(202),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 978, y: 201)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(200),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 987, y: 206)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(226),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 283, y: 188)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(160),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 274, y: 196)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(171),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 300, y: 553)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(124),
                    ActivationRadius: 128,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 292, y: 557)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(148),
                    ActivationRadius: 128,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 323, y: 575)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(132),
                    ActivationRadius: 128,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 319, y: 703)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(161),
                    ActivationRadius: 64,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 325, y: 698)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(145),
                    ActivationRadius: 64,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 317, y: 707)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(140),
                    ActivationRadius: 64,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 269, y: 731)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(172),
                    ActivationRadius: 128,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 421, y: 1248)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 4,
                    InitialAngle: RotationAngle.FromSteps(232),
                    ActivationRadius: 32,
                    Behavior: SbugActivationBehavior.MoveForward)),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// LandingSiteBeforeTimebomb stacks three gunship parts at one point, (1152, 1144). The first
    /// is a ShipTop with no settings. The other two are ShipBottomEntrance entries told apart only
    /// by GunshipSpawnSettings Part, Hull and EntrancePad. All three ignore Samus and only animate.
    /// The same three entries open LandingSiteWhenZebesTimebombSet, but they are written out again
    /// rather than shared. A change to the ship's position must therefore be made in both lists to
    /// keep the states aligned. RamTripwireByte is 0.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition LandingSiteBeforeTimebomb { get; } = new(
        Id: "LandingSiteBeforeTimebomb",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.ShipTop,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1152, y: 1144)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.ShipBottomEntrance,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1152, y: 1144)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new GunshipSpawnSettings(Part: GunshipBottomPiece.Hull)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.ShipBottomEntrance,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1152, y: 1144)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new GunshipSpawnSettings(Part: GunshipBottomPiece.EntrancePad)),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// CrateriaSuper has four Boyons in a row at y 1960, at x 600, 632, 664 and 696 (32 px apart).
    /// Each has SpeedMultiplier 8, JumpHeight 64 and TriggerDistance 32. The settings are
    /// identical, so position is the only difference between the four entries. RamTripwireByte is
    /// 0.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition CrateriaSuper { get; } = new(
        Id: "CrateriaSuper",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Boyon,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 600, y: 1960)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new BoyonSpawnSettings(
                    SpeedMultiplier: 8,
                    JumpHeight: 64,
                    TriggerDistance: 32)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Boyon,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 632, y: 1960)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new BoyonSpawnSettings(
                    SpeedMultiplier: 8,
                    JumpHeight: 64,
                    TriggerDistance: 32)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Boyon,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 664, y: 1960)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new BoyonSpawnSettings(
                    SpeedMultiplier: 8,
                    JumpHeight: 64,
                    TriggerDistance: 32)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Boyon,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 696, y: 1960)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new BoyonSpawnSettings(
                    SpeedMultiplier: 8,
                    JumpHeight: 64,
                    TriggerDistance: 32)),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// PreBowling has a single OrangeZoomer at (128, 72). Its settings use
    /// OrangeZoomerSpawnSettings, a different type from the CrawlerSpawnSettings given to Zoomers,
    /// Scisers and ArmoredZoomers elsewhere. It is built with the same three named arguments:
    /// Orientation OnFloor, BlockSide OnRightWall and FromPixelFraction(1, 2). Copying a crawler
    /// entry into this one therefore means changing the settings type as well. RamTripwireByte is
    /// 1.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition PreBowling { get; } = new(
        Id: "PreBowling",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.OrangeZoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 128, y: 72)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new OrangeZoomerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
        ],
        RamTripwireByte: 1);

    /// <summary>
    /// ClimbWhenZebesAwake has eleven grey wall pirates, all with a slow laser, a slow jump,
    /// JumpSpan 160 and frame hitboxes. They sit in two columns: Wall Left at x 304 (one at 301)
    /// and Wall Right at x 464. The span equals the column gap, 464 − 304 = 160. The entries are
    /// not in y order: the Right-wall pirates at y 632 and 1800 come after the one at 1688, so list
    /// order differs from top-to-bottom order. RamTripwireByte is 11.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition ClimbWhenZebesAwake { get; } = new(
        Id: "ClimbWhenZebesAwake",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWall,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 304, y: 216)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WallSpacePirateSpawnSettings(
                    Wall: HorizontalDirection.Left,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    JumpSpeed: WallSpacePirateJumpSpeed.Slow,
                    JumpSpan: 160)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWall,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 464, y: 296)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WallSpacePirateSpawnSettings(
                    Wall: HorizontalDirection.Right,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    JumpSpeed: WallSpacePirateJumpSpeed.Slow,
                    JumpSpan: 160)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWall,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 304, y: 472)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WallSpacePirateSpawnSettings(
                    Wall: HorizontalDirection.Left,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    JumpSpeed: WallSpacePirateJumpSpeed.Slow,
                    JumpSpan: 160)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWall,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 304, y: 824)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WallSpacePirateSpawnSettings(
                    Wall: HorizontalDirection.Left,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    JumpSpeed: WallSpacePirateJumpSpeed.Slow,
                    JumpSpan: 160)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWall,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 464, y: 984)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WallSpacePirateSpawnSettings(
                    Wall: HorizontalDirection.Right,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    JumpSpeed: WallSpacePirateJumpSpeed.Slow,
                    JumpSpan: 160)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWall,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 304, y: 1208)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WallSpacePirateSpawnSettings(
                    Wall: HorizontalDirection.Left,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    JumpSpeed: WallSpacePirateJumpSpeed.Slow,
                    JumpSpan: 160)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWall,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 464, y: 1448)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WallSpacePirateSpawnSettings(
                    Wall: HorizontalDirection.Right,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    JumpSpeed: WallSpacePirateJumpSpeed.Slow,
                    JumpSpan: 160)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWall,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 301, y: 1688)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WallSpacePirateSpawnSettings(
                    Wall: HorizontalDirection.Left,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    JumpSpeed: WallSpacePirateJumpSpeed.Slow,
                    JumpSpan: 160)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWall,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 464, y: 632)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WallSpacePirateSpawnSettings(
                    Wall: HorizontalDirection.Right,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    JumpSpeed: WallSpacePirateJumpSpeed.Slow,
                    JumpSpan: 160)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWall,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 464, y: 1800)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WallSpacePirateSpawnSettings(
                    Wall: HorizontalDirection.Right,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    JumpSpeed: WallSpacePirateJumpSpeed.Slow,
                    JumpSpan: 160)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.PirateGreyWall,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 304, y: 1992)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: true,
                new WallSpacePirateSpawnSettings(
                    Wall: HorizontalDirection.Left,
                    LaserSpeed: PirateLaserSpeed.Slow,
                    JumpSpeed: WallSpacePirateJumpSpeed.Slow,
                    JumpSpan: 160)),
        ],
        RamTripwireByte: 11);

    /// <summary>
    /// BowlingAlleyPath has three Choots on y 204 at x 112, 224 and 336 (112 px apart). They use
    /// VeryWide with 4 pattern loops and jump delay 0, against 3 and 16 in EastOcean. Three Wavers
    /// at y 93–117 face Left, Right, Left and all process off screen. The ChootSpawnSettings path
    /// is passed positionally while the loop count and delay are named, so the path must stay the
    /// first argument. RamTripwireByte is 6.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition BowlingAlleyPath { get; } = new(
        Id: "BowlingAlleyPath",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Choot,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 112, y: 204)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new ChootSpawnSettings(ChootFallingPath.VeryWide, PatternLoops: 4, JumpDelay: 0)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Choot,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 224, y: 204)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new ChootSpawnSettings(ChootFallingPath.VeryWide, PatternLoops: 4, JumpDelay: 0)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Choot,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 336, y: 204)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new ChootSpawnSettings(ChootFallingPath.VeryWide, PatternLoops: 4, JumpDelay: 0)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Waver,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 170, y: 93)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new WaverSpawnSettings(Facing: HorizontalDirection.Left)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Waver,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 233, y: 117)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new WaverSpawnSettings(Facing: HorizontalDirection.Right)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Waver,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 310, y: 99)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new WaverSpawnSettings(Facing: HorizontalDirection.Left)),
        ],
        RamTripwireByte: 6);

    /// <summary>
    /// RedBrinstarElevator has the same shape as the other elevator rooms: Down, ArrivalY 320,
    /// IgnoresSamus, OffScreen and Animates. It spawns at y 194, which is 126 less than ArrivalY.
    /// Every Elevator placement in this file, including the one in Statues, uses x 128.
    /// RamTripwireByte is 0.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition RedBrinstarElevator { get; } = new(
        Id: "RedBrinstarElevator",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Elevator,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 128, y: 194)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new ElevatorSpawnSettings(
                    Direction: VerticalDirection.Down,
                    ArrivalY: 320)),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// GauntletEnergyTank has a YappingMaw at (136, 56) attacking Down with ActivationDistance 112,
    /// and a Zebbo at the same x, (136, 184), which is 128 more in y. The Zebbo is the Strong
    /// pipe-bug kind, processes off screen, and has presence Hidden and RespawnsIfKilled. That is
    /// the same flag pair as the Weak Zeb in WestOcean. RamTripwireByte is 1.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition GauntletEnergyTank { get; } = new(
        Id: "GauntletEnergyTank",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.YappingMaw,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 136, y: 56)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new YappingMawSpawnSettings(ActivationDistance: 112, Attack: VerticalDirection.Down)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Zebbo,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 136, y: 184)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.Hidden | EnemyPresence.RespawnsIfKilled,
                CollidesByFrameHitboxes: false,
                new BrinstarPipeBugSpawnSettings(Kind: BrinstarPipeBugKind.Strong)),
        ],
        RamTripwireByte: 1);

    /// <summary>
    /// PitDefault has ten Sbugs, all with ActivationRadius 80, MoveForward and IgnoresSamus. Three
    /// cluster near (90–112, 45–56), five near (108–189, 173–202) and two near (713–716, 166–171).
    /// Each has its own Speed from 2 to 4 and InitialAngle from 40 to 240. The Pit's other state,
    /// PitWithMorphBallAndMissiles, has no Sbugs and five grey pirates instead. RamTripwireByte is
    /// 0.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition PitDefault { get; } = new(
        Id: "PitDefault",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 107, y: 56)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(40),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 112, y: 52)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(120),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 90, y: 45)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(124),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 115, y: 173)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(148),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 122, y: 183)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(196),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 108, y: 195)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(124),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 127, y: 178)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(194),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 189, y: 202)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 3,
                    InitialAngle: RotationAngle.FromSteps(193),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 713, y: 166)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 2,
                    InitialAngle: RotationAngle.FromSteps(240),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sbug,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 716, y: 171)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new SbugSpawnSettings(
                    Speed: 4,
                    InitialAngle: RotationAngle.FromSteps(236),
                    ActivationRadius: 80,
                    Behavior: SbugActivationBehavior.MoveForward)),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// CrabMaze has eight Scisers, all with Orientation OnFloor and a BlockSide of OnLeftWall or
    /// OnRightWall. Three CrawlSpeed values appear. The first three use FromPixelFraction(3, 4),
    /// and three more use FromPixelFraction(1, 2). The two at (286, 472) and (680, 452) use
    /// FromPixels(1) and are also the only two that process off screen. RamTripwireByte is 8.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition CrabMaze { get; } = new(
        Id: "CrabMaze",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sciser,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 632, y: 172)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnLeftWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(3, 4))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sciser,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 21, y: 152)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(3, 4))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sciser,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 209, y: 200)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnLeftWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(3, 4))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sciser,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 514, y: 104)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnLeftWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sciser,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 286, y: 472)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixels(1))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sciser,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 280, y: 344)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sciser,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 178, y: 440)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sciser,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 680, y: 452)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnLeftWall,
                    CrawlSpeed: SignedEightEight.FromPixels(1))),
        ],
        RamTripwireByte: 8);

    /// <summary>
    /// CrateriaTube is an empty definition made from its Id alone. It has no placements and no
    /// RamTripwireByte argument, because the empty type's constructor here takes only the Id.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition CrateriaTube { get; } = new("CrateriaTube");

    /// <summary>
    /// ForgottenHighwayKagos has two Kagos at (80, 832) and (168, 512), SolidToSamus with HitCount
    /// 10. These are the same settings as the two Kagos in LowerMushrooms, but each list holds its
    /// own records. RamTripwireByte is 2.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition ForgottenHighwayKagos { get; } = new(
        Id: "ForgottenHighwayKagos",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Kago,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 80, y: 832)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new KagoSpawnSettings(HitCount: 10)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Kago,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 168, y: 512)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new KagoSpawnSettings(HitCount: 10)),
        ],
        RamTripwireByte: 2);

    /// <summary>
    /// ElevatorToBlueBrinstar is, value for value, the same placement as GreenBrinstarElevator:
    /// (128, 162), Down, ArrivalY 320. It is a separate list and definition object, so the two can
    /// be changed independently. RamTripwireByte is 0.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition ElevatorToBlueBrinstar { get; } = new(
        Id: "ElevatorToBlueBrinstar",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Elevator,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 128, y: 162)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new ElevatorSpawnSettings(
                    Direction: VerticalDirection.Down,
                    ArrivalY: 320)),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// ForgottenHighwayElevator has one Elevator at (128, 192) going Down to ArrivalY 320, which is
    /// 128 more than its spawn y. Like every Elevator here, it ignores Samus and processes off
    /// screen. RamTripwireByte is 0.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition ForgottenHighwayElevator { get; } = new(
        Id: "ForgottenHighwayElevator",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Elevator,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 128, y: 192)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new ElevatorSpawnSettings(
                    Direction: VerticalDirection.Down,
                    ArrivalY: 320)),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// PreMapFlyway has three Mellows at y 89–110 and one Rio at (331, 69). None has a settings
    /// record, and all have contact None and Animates only. RamTripwireByte is 1.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition PreMapFlyway { get; } = new(
        Id: "PreMapFlyway",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 332, y: 110)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 251, y: 89)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Mellow,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 423, y: 90)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Rio,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 331, y: 69)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
        ],
        RamTripwireByte: 1);

    /// <summary>
    /// LowerMushrooms has two Kagos at (256, 160) and (528, 176), solid to Samus with HitCount 10.
    /// It also has two ArmoredZoomers on y 112, at x 760 and 424, both OnFloor with
    /// FromPixelFraction(3, 4). Their BlockSide values are OnLeftWall for the first and OnRightWall
    /// for the second. The ArmoredZoomers take the shared CrawlerSpawnSettings type.
    /// RamTripwireByte is 4.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition LowerMushrooms { get; } = new(
        Id: "LowerMushrooms",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Kago,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 256, y: 160)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new KagoSpawnSettings(HitCount: 10)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Kago,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 528, y: 176)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new KagoSpawnSettings(HitCount: 10)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.ArmoredZoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 760, y: 112)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnLeftWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(3, 4))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.ArmoredZoomer,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 424, y: 112)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(3, 4))),
        ],
        RamTripwireByte: 4);

    /// <summary>
    /// LandingSiteWhenZebesTimebombSet repeats LandingSiteBeforeTimebomb's three gunship parts with
    /// identical values, then adds 22 SteamVent placements. Every vent uses CeresSteamSpawnSettings
    /// with Variant Up. The vents are listed in increasing x from 81 to 1572, with y between 1193
    /// and 1241; adding new vents in x order keeps that pattern readable. This is the longest list
    /// in the file, at 25 entries. RamTripwireByte is 0.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition LandingSiteWhenZebesTimebombSet { get; } = new(
        Id: "LandingSiteWhenZebesTimebombSet",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.ShipTop,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1152, y: 1144)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.ShipBottomEntrance,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1152, y: 1144)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new GunshipSpawnSettings(Part: GunshipBottomPiece.Hull)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.ShipBottomEntrance,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1152, y: 1144)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new GunshipSpawnSettings(Part: GunshipBottomPiece.EntrancePad)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 81, y: 1194)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 128, y: 1212)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 161, y: 1232)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 229, y: 1239)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 347, y: 1239)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 413, y: 1237)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 448, y: 1225)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 546, y: 1224)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 579, y: 1220)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 636, y: 1230)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 791, y: 1239)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 831, y: 1225)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 876, y: 1206)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 912, y: 1193)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 985, y: 1207)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1050, y: 1241)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1180, y: 1240)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1273, y: 1226)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1317, y: 1211)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1367, y: 1225)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1478, y: 1236)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1572, y: 1236)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// ParlorWhenZebesTimebombSet has 19 SteamVents with Variant Up, listed in increasing x from
    /// 325 to 1228, with y ranging from 119 to 208. None of the Sbugs, Zoomers, Skrees or Rippers
    /// from the Parlor's other two states appear here. Like those states, it is a complete list of
    /// its own. RamTripwireByte is 0.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition ParlorWhenZebesTimebombSet { get; } = new(
        Id: "ParlorWhenZebesTimebombSet",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 325, y: 181)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 441, y: 186)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 478, y: 169)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 551, y: 177)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 573, y: 185)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 623, y: 192)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 689, y: 208)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 721, y: 200)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 779, y: 192)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 815, y: 160)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 862, y: 136)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 900, y: 119)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 988, y: 121)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1022, y: 142)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1055, y: 161)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1116, y: 196)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1151, y: 179)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1194, y: 174)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 1228, y: 166)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CeresSteamSpawnSettings(Variant: CeresSteamVariant.Up)),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// BombTorizoWhenZebesTimebombSet has four placements at one point, (224, 184). The first is a
    /// DachoraEscape with no settings that ignores Samus. The other three are EtecoonEscape entries
    /// with contact None. The Etecoons share position and id and differ only by the role in
    /// EscapeEtecoonSpawnSettings: LeftWalker, RightWalker and WaitForEscapeEvent. RamTripwireByte
    /// is 4.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition BombTorizoWhenZebesTimebombSet { get; } = new(
        Id: "BombTorizoWhenZebesTimebombSet",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.DachoraEscape,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 224, y: 184)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                EnemySpawnSettings.None),
            new RoomEnemyPlacement(
                EnemyDefinitionId.EtecoonEscape,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 224, y: 184)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new EscapeEtecoonSpawnSettings(Role: EscapeEtecoonRole.LeftWalker)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.EtecoonEscape,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 224, y: 184)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new EscapeEtecoonSpawnSettings(Role: EscapeEtecoonRole.RightWalker)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.EtecoonEscape,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 224, y: 184)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new EscapeEtecoonSpawnSettings(Role: EscapeEtecoonRole.WaitForEscapeEvent)),
        ],
        RamTripwireByte: 4);

    /// <summary>
    /// FlywayWhenZebesTimebombSet is empty, while FlywayBeforeTimebomb holds twelve Mellows. These
    /// two are the only Flyway definitions in this file.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition FlywayWhenZebesTimebombSet { get; } = new("FlywayWhenZebesTimebombSet");

    /// <summary>
    /// CrateriaKihunter has two green KiHunters, each paired with a KihunterGreenWings entry at
    /// exactly the same point, (612, 115) and (168, 135). The body carries KiHunterWings.Winged
    /// with contact None. The wings entry ignores Samus and carries DetachHealth 32. Moving a body
    /// means moving its wings entry too, or the pair starts apart. All four process off screen. Two
    /// Scisers follow at (408, 472) and (357, 538), OnFloor with FromPixelFraction(1, 2); only the
    /// first of them processes off screen. RamTripwireByte is 4.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition CrateriaKihunter { get; } = new(
        Id: "CrateriaKihunter",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.KihunterGreen,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 612, y: 115)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new KiHunterSpawnSettings(KiHunterWings.Winged)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.KihunterGreenWings,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 612, y: 115)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new KiHunterWingsSpawnSettings(DetachHealth: 32)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.KihunterGreen,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 168, y: 135)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new KiHunterSpawnSettings(KiHunterWings.Winged)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.KihunterGreenWings,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 168, y: 135)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new KiHunterWingsSpawnSettings(DetachHealth: 32)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sciser,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 408, y: 472)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnRightWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
            new RoomEnemyPlacement(
                EnemyDefinitionId.Sciser,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 357, y: 538)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new CrawlerSpawnSettings(
                    Orientation: CrawlerSurfaceOrientation.OnFloor,
                    BlockSide: CrawlerSurfaceOrientation.OnLeftWall,
                    CrawlSpeed: SignedEightEight.FromPixelFraction(1, 2))),
        ],
        RamTripwireByte: 4);

    /// <summary>
    /// Statues has an Elevator at (128, 432) going Down with ArrivalY 576, which is 144 more than
    /// its spawn y. It also has three TourianStatue placements. Only the statue at (120, 184) has
    /// the role SpawnsDecorations; those at (142, 85) and (132, 136) are Inert.
    /// TourianEntranceStatueSpawnSettings is used only in this definition. RamTripwireByte is 0.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition Statues { get; } = new(
        Id: "Statues",
        Placements:
        [
            new RoomEnemyPlacement(
                EnemyDefinitionId.Elevator,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 128, y: 432)),
                EnemyContact.IgnoresSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new ElevatorSpawnSettings(
                    Direction: VerticalDirection.Down,
                    ArrivalY: 576)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.TourianStatue,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 120, y: 184)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new TourianEntranceStatueSpawnSettings(Role: TourianEntranceStatueRole.SpawnsDecorations)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.TourianStatue,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 142, y: 85)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new TourianEntranceStatueSpawnSettings(Role: TourianEntranceStatueRole.Inert)),
            new RoomEnemyPlacement(
                EnemyDefinitionId.TourianStatue,
                EnemyPlacing.At(new Position16<RoomPixels>(x: 132, y: 136)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                new TourianEntranceStatueSpawnSettings(Role: TourianEntranceStatueRole.Inert)),
        ],
        RamTripwireByte: 0);

    /// <summary>
    /// StatuesHallway is empty. It is the last definition declared, so it is also the last entry in
    /// Lists.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition StatuesHallway { get; } = new("StatuesHallway");

    /// <summary>
    /// Lists holds every definition above, 44 in all, in declaration order. It is typed as
    /// RoomEnemyPopulationDefinition so that placed and empty definitions share one array. It must
    /// stay below all of them: static initializers run in textual order, so an entry declared after
    /// Lists would still be null when this array is built. The array is written out by hand, so a
    /// new definition must also be added here. Its index follows from where it is inserted.
    /// </summary>
    internal static RoomEnemyPopulationDefinition[] Lists { get; } = [
        EastOcean,
        CrateriaPowerBombs,
        Terminator,
        FinalMissileBombwayWhenZebesAwake,
        FinalMissileBombwayDefault,
        ParlorWhenZebesAwake,
        FlywayBeforeTimebomb,
        PitWithMorphBallAndMissiles,
        GauntletEntrance,
        BombTorizoBeforeTimebomb,
        GreenPiratesShaft,
        GreenBrinstarElevator,
        FinalMissileDefault,
        CrateriaMap,
        FinalMissileWhenZebesAwake,
        ClimbWhenZebesTimebombSet,
        CrateriaSave,
        ForgottenHighwayElbow,
        Moat,
        ClimbDefault,
        WestOcean,
        ParlorDefault,
        LandingSiteBeforeTimebomb,
        CrateriaSuper,
        PreBowling,
        ClimbWhenZebesAwake,
        BowlingAlleyPath,
        RedBrinstarElevator,
        GauntletEnergyTank,
        PitDefault,
        CrabMaze,
        CrateriaTube,
        ForgottenHighwayKagos,
        ElevatorToBlueBrinstar,
        ForgottenHighwayElevator,
        PreMapFlyway,
        LowerMushrooms,
        LandingSiteWhenZebesTimebombSet,
        ParlorWhenZebesTimebombSet,
        BombTorizoWhenZebesTimebombSet,
        FlywayWhenZebesTimebombSet,
        CrateriaKihunter,
        Statues,
        StatuesHallway
    ];

    /// <summary>
    /// This static field initializer is the last one in the class text. It therefore runs during
    /// type initialization, after every definition and Lists have been assigned, and it passes this
    /// type to StateGraphCatalogInitializations.Mark. The call happens once, as part of type
    /// initialization rather than through an explicit call. The returned bool is kept in the field.
    /// Anything declared below this line would be initialized after Mark has run.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(CrateriaRoomEnemyPopulationDefinitions));
}
