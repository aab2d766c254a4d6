/*
 * Builds enemy placements for the Brinstar populations: each species method picks an
 * EnemyDefinitionId and that species' spawn settings from its optional arguments, then passes both
 * to Place, which fills in the fields every placement shares. Crawling species go through Crawler
 * first, which turns Direction and Side into the surface the crawler holds and the side it blocks
 * against. Processing defaults to OnScreen and presence to None, so only the builders that pass
 * them differ there. No method keeps state: each call builds a new placement, and the same
 * arguments always build it from the same values.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Animals;
using SuperMetroid.Core.Enemies.Choot;
using SuperMetroid.Core.Enemies.Crawlers;
using SuperMetroid.Core.Enemies.Dragon;
using SuperMetroid.Core.Enemies.FuneNamihe;
using SuperMetroid.Core.Enemies.Hoppers;
using SuperMetroid.Core.Enemies.KiHunters;
using SuperMetroid.Core.Enemies.Metroids;
using SuperMetroid.Core.Enemies.Owtch;
using SuperMetroid.Core.Enemies.PipeBugs;
using SuperMetroid.Core.Enemies.Waver;
using SuperMetroid.Core.Enemies.Yard;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// One builder per species that the Brinstar populations place: each turns a position and the
/// species' optional Side, Direction and Variant into a <see cref="RoomEnemyPlacement"/> written
/// like the placements of the other areas. Direction is the way the enemy faces away from the
/// surface it holds (Up: it stands on a floor; Down: it hangs from a ceiling), and Side the way it
/// faces (for a crawler, away from the wall it holds). Where a species' spawn settings have no field
/// for one of them, the placement is the same with or without it. The palette Variant has no field
/// in any spawn settings, so it changes nothing in the placement.
/// </summary>
internal static class EnemyBuilders
{
    /// <summary>
    /// Only the Animates flag; Place uses it as the default processing for every builder that
    /// passes none.
    /// </summary>
    private const EnemyProcessing OnScreen = EnemyProcessing.Animates;
    /// <summary>
    /// The OffScreen flag ORed onto Animates; Kihunter, Waver, Zeb and Zebbo pass it in place of
    /// OnScreen.
    /// </summary>
    private const EnemyProcessing OffScreenToo = EnemyProcessing.OffScreen | EnemyProcessing.Animates;

    /// <summary>Fune's cooldown step: one whole spit (40 frames before firing, 40 after).</summary>
    private const int FuneSpitCycle = 80;

    internal static RoomEnemyPlacement Beetom(Position16<RoomPixels> position) =>
        Place(EnemyDefinitionId.Beetom, position, EnemySpawnSettings.None);

    /// <summary>
    /// Every Chute gets the same settings under the Choot id: the VeryWide falling path, 3 pattern
    /// loops and a jump delay of 16. Only the position varies between calls.
    /// </summary>
    internal static RoomEnemyPlacement Chute(Position16<RoomPixels> position) =>
        Place(EnemyDefinitionId.Choot, position, new ChootSpawnSettings(ChootFallingPath.VeryWide, PatternLoops: 3, JumpDelay: 16));

    /// <summary>
    /// A null Side falls back to Left, and the role is always Runner, so Dachora(p) and Dachora(p,
    /// HorizontalDirection.Left) give the same settings.
    /// </summary>
    internal static RoomEnemyPlacement Dachora(Position16<RoomPixels> position, HorizontalDirection? Side = null) =>
        Place(EnemyDefinitionId.Dachora, position, new DachoraSpawnSettings(Side ?? HorizontalDirection.Left, DachoraRole.Runner));

    /// <summary>
    /// Uses the floor hopper surface; Sidehopper builds the same settings under its own id.
    /// </summary>
    internal static RoomEnemyPlacement Desgeega(Position16<RoomPixels> position) =>
        Place(EnemyDefinitionId.Dessgeega, position, new HopperSpawnSettings(HopperSurface.Floor));

    internal static RoomEnemyPlacement Dragon(Position16<RoomPixels> position, VerticalDirection? Direction = null) =>
        Place(EnemyDefinitionId.Dragon, position, new DragonSpawnSettings(DragonPart.Body));

    /// <summary>
    /// Passes the route type's default value, so every Etecoon gets the same route.
    /// </summary>
    internal static RoomEnemyPlacement Etecoon(Position16<RoomPixels> position) =>
        Place(EnemyDefinitionId.Etecoon, position, new EtecoonSpawnSettings(default(EtecoonRoute)));

    /// <summary>Variant counts the extra spit cycles that Fune waits between spits.</summary>
    internal static RoomEnemyPlacement Fune(Position16<RoomPixels> position, int Variant = 0) =>
        Place(EnemyDefinitionId.Fune, position, new FuneSpawnSettings(HorizontalDirection.Left, FuneSpitCycle * (Variant + 1), default));

    /// <summary>
    /// Gamet is placed with a trigger width of 0 and the default speed.
    /// </summary>
    internal static RoomEnemyPlacement Gamet(Position16<RoomPixels> position, VerticalDirection? Direction = null) =>
        Place(EnemyDefinitionId.Gamet, position, new NorfairPipeBugLeaderSpawnSettings(TriggerWidth: 0, Speed: default));

    internal static RoomEnemyPlacement Geemer(Position16<RoomPixels> position, VerticalDirection? Direction = null, HorizontalDirection? Side = null) =>
        Place(EnemyDefinitionId.Geemer, position, Crawler(Direction, Side, CrawlSpeed: null));

    internal static RoomEnemyPlacement Gripper(Position16<RoomPixels> position) =>
        Place(EnemyDefinitionId.Gripper, position, EnemySpawnSettings.None);

    internal static RoomEnemyPlacement Halzyn(Position16<RoomPixels> position, VerticalDirection? Direction = null) =>
        Place(EnemyDefinitionId.Halzyn, position, EnemySpawnSettings.None);

    /// <summary>
    /// Holtz always takes the Leader follower role.
    /// </summary>
    internal static RoomEnemyPlacement Holtz(Position16<RoomPixels> position) =>
        Place(EnemyDefinitionId.Holtz, position, new EnemyFollowerSpawnSettings(EnemyFollowerRole.Leader));

    /// <summary>
    /// The only builder that maps to KihunterGreen; the placement is always Winged and is processed
    /// off screen as well.
    /// </summary>
    internal static RoomEnemyPlacement Kihunter(Position16<RoomPixels> position, VerticalDirection? Direction = null, HorizontalDirection? Side = null) =>
        Place(EnemyDefinitionId.KihunterGreen, position, new KiHunterSpawnSettings(KiHunterWings.Winged), OffScreenToo);

    internal static RoomEnemyPlacement KraidEye(Position16<RoomPixels> position) =>
        Place(EnemyDefinitionId.KraidEye, position, EnemySpawnSettings.None);

    internal static RoomEnemyPlacement Mella(Position16<RoomPixels> position) =>
        Place(EnemyDefinitionId.Mella, position, EnemySpawnSettings.None);

    /// <summary>
    /// Every Metroid gets the same IceDamageToFreeze of 5.
    /// </summary>
    internal static RoomEnemyPlacement Metroid(Position16<RoomPixels> position) =>
        Place(EnemyDefinitionId.Metroid, position, new MetroidSpawnSettings(IceDamageToFreeze: 5));

    internal static RoomEnemyPlacement MiniMella(Position16<RoomPixels> position, VerticalDirection? Direction = null) =>
        Place(EnemyDefinitionId.MiniMella, position, EnemySpawnSettings.None);

    internal static RoomEnemyPlacement Norfair(Position16<RoomPixels> position) =>
        Place(EnemyDefinitionId.Norfair, position, EnemySpawnSettings.None);

    /// <summary>Down starts the Owtch sinking into the ground, Up rising out of it.</summary>
    internal static RoomEnemyPlacement Owtch(Position16<RoomPixels> position, VerticalDirection? Direction = null) =>
        Place(EnemyDefinitionId.Owtch, position, new OwtchSpawnSettings(
            Direction switch
            {
                VerticalDirection.Down => OwtchBehaviorState.Sinking,
                VerticalDirection.Up => OwtchBehaviorState.Rising,
                _ => default,
            },
            UndergroundWait: default, Speed: default, TravelDistance: default));

    internal static RoomEnemyPlacement Reo(Position16<RoomPixels> position) =>
        Place(EnemyDefinitionId.Reo, position, EnemySpawnSettings.None);

    internal static RoomEnemyPlacement Rio(Position16<RoomPixels> position, VerticalDirection? Direction = null) =>
        Place(EnemyDefinitionId.Rio, position, EnemySpawnSettings.None);

    /// <summary>
    /// Direction is passed as null, so only Side picks the surface: Side Left puts the Sciser on
    /// the right wall, Side Right on the left wall, and no Side on the floor. Its crawl speed is
    /// the fraction 1/2 built by FromPixelFraction.
    /// </summary>
    internal static RoomEnemyPlacement Sciser(Position16<RoomPixels> position, EnemyFacetPalette? Variant = null, HorizontalDirection? Side = null) =>
        Place(EnemyDefinitionId.Sciser, position, Crawler(null, Side, SignedEightEight.FromPixelFraction(1, 2)));

    internal static RoomEnemyPlacement Sidehopper(Position16<RoomPixels> position, EnemyFacetPalette? Variant = null) =>
        Place(EnemyDefinitionId.Sidehopper, position, new HopperSpawnSettings(HopperSurface.Floor));

    internal static RoomEnemyPlacement Skree(Position16<RoomPixels> position, VerticalDirection? Direction = null, HorizontalDirection? Side = null) =>
        Place(EnemyDefinitionId.Skree, position, EnemySpawnSettings.None);

    internal static RoomEnemyPlacement Snipper(Position16<RoomPixels> position, EnemyFacetPalette? Variant = null) =>
        Place(EnemyDefinitionId.Snipper, position, EnemySpawnSettings.None);

    /// <summary>
    /// Sova is the one crawler that passes both Direction and Side on to Crawler, and it sets no
    /// crawl speed.
    /// </summary>
    internal static RoomEnemyPlacement Sova(Position16<RoomPixels> position, EnemyFacetPalette? Variant = null, VerticalDirection? Direction = null, HorizontalDirection? Side = null) =>
        Place(EnemyDefinitionId.Sova, position, Crawler(Direction, Side, CrawlSpeed: null));

    internal static RoomEnemyPlacement Tatori(Position16<RoomPixels> position, VerticalDirection? Direction = null, HorizontalDirection? Side = null) =>
        Place(EnemyDefinitionId.Tatori, position, EnemySpawnSettings.None);

    /// <summary>
    /// Facing is always Left, and the Waver is processed off screen too.
    /// </summary>
    internal static RoomEnemyPlacement Waver(Position16<RoomPixels> position, EnemyFacetPalette? Variant = null) =>
        Place(EnemyDefinitionId.Waver, position, new WaverSpawnSettings(Facing: HorizontalDirection.Left), OffScreenToo);

    /// <summary>
    /// Every Yard starts OnFloorMovingLeft with the default crawl speed.
    /// </summary>
    internal static RoomEnemyPlacement Yard(Position16<RoomPixels> position) =>
        Place(EnemyDefinitionId.Yard, position, new YardSpawnSettings(YardDirection.OnFloorMovingLeft, CrawlSpeed: default));

    internal static RoomEnemyPlacement Zbot(Position16<RoomPixels> position, HorizontalDirection? Side = null) =>
        Place(EnemyDefinitionId.Zbot, position, EnemySpawnSettings.None);

    /// <summary>
    /// Zeb and Zebbo differ only in definition id and pipe bug Kind (Weak here, Strong for Zebbo).
    /// They are the only builders that pass a presence, Hidden combined with RespawnsIfKilled.
    /// </summary>
    internal static RoomEnemyPlacement Zeb(Position16<RoomPixels> position, VerticalDirection? Direction = null, HorizontalDirection? Side = null) =>
        Place(EnemyDefinitionId.Zeb, position, new BrinstarPipeBugSpawnSettings(Kind: BrinstarPipeBugKind.Weak), OffScreenToo, EnemyPresence.Hidden | EnemyPresence.RespawnsIfKilled);

    internal static RoomEnemyPlacement Zebbo(Position16<RoomPixels> position, HorizontalDirection? Side = null) =>
        Place(EnemyDefinitionId.Zebbo, position, new BrinstarPipeBugSpawnSettings(Kind: BrinstarPipeBugKind.Strong), OffScreenToo, EnemyPresence.Hidden | EnemyPresence.RespawnsIfKilled);

    /// <summary>
    /// Both arguments are null, so every Zeela holds the floor and blocks against the left wall.
    /// </summary>
    internal static RoomEnemyPlacement Zeela(Position16<RoomPixels> position) =>
        Place(EnemyDefinitionId.Zeela, position, Crawler(null, null, CrawlSpeed: null));

    internal static RoomEnemyPlacement Zoa(Position16<RoomPixels> position, HorizontalDirection? Side = null) =>
        Place(EnemyDefinitionId.Zoa, position, EnemySpawnSettings.None);

    /// <summary>
    /// Side is passed as null, so Direction alone picks floor or ceiling: Down puts the Zoomer on
    /// the ceiling, and Up or no Direction on the floor. Its crawl speed is the fraction 3/4.
    /// </summary>
    internal static RoomEnemyPlacement Zoomer(Position16<RoomPixels> position, EnemyFacetPalette? Variant = null, VerticalDirection? Direction = null) =>
        Place(EnemyDefinitionId.Zoomer, position, Crawler(Direction, null, SignedEightEight.FromPixelFraction(3, 4)));

    /// <summary>
    /// Every builder ends here, so the fields set below are the same for every placement: the
    /// position goes through EnemyPlacing.At, contact is EnemyContact.None and
    /// CollidesByFrameHitboxes is false.
    /// </summary>
    private static RoomEnemyPlacement Place(EnemyDefinitionId id, Position16<RoomPixels> position, EnemySpawnSettings settings,
        EnemyProcessing processing = OnScreen, EnemyPresence presence = EnemyPresence.None) =>
        new(id, EnemyPlacing.At(position), EnemyContact.None, processing, presence, CollidesByFrameHitboxes: false, SpawnSettings: settings);

    /// <summary>
    /// A crawler holds the wall it faces away from (Side), else the ceiling when it faces down,
    /// else the floor; on a floor or ceiling it holds on against the left wall, on a wall against
    /// the floor.
    /// </summary>
    private static CrawlerSpawnSettings Crawler(VerticalDirection? direction, HorizontalDirection? side, SignedEightEight? CrawlSpeed)
    {
        // Side is tested before Direction, so a crawler with a Side holds a wall whatever its
        // Direction: Geemer(p, Down, Left) lands on the right wall, not the ceiling. Only with no
        // Side does Down choose the ceiling; Up or null chooses the floor.
        CrawlerSurfaceOrientation surface = side switch
        {
            HorizontalDirection.Left => CrawlerSurfaceOrientation.OnRightWall,
            HorizontalDirection.Right => CrawlerSurfaceOrientation.OnLeftWall,
            _ => direction == VerticalDirection.Down ? CrawlerSurfaceOrientation.OnCeiling : CrawlerSurfaceOrientation.OnFloor,
        };
        // For example, OnCeiling gives a block side of OnLeftWall, and OnRightWall gives OnFloor.
        CrawlerSurfaceOrientation blockSide = surface is CrawlerSurfaceOrientation.OnFloor or CrawlerSurfaceOrientation.OnCeiling
            ? CrawlerSurfaceOrientation.OnLeftWall
            : CrawlerSurfaceOrientation.OnFloor;
        // CrawlSpeed goes through unchanged: null for Geemer, Sova and Zeela, and a fixed fraction
        // for Sciser and Zoomer.
        return new CrawlerSpawnSettings(surface, blockSide, CrawlSpeed);
    }
}
