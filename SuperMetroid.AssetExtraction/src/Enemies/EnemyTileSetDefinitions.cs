/*
 * Holds static lookup tables that pair enemy definition ids, and members of UnplacedEnemyArtwork,
 * with a byte count and, for a few of them, a small integer held under the FixedBlocks name. The
 * tables come in two matching pairs: ByteCounts with FixedBlocks, keyed by
 * Core.Enemies.EnemyDefinitionId, and UnplacedByteCounts with UnplacedFixedBlocks, keyed by
 * UnplacedEnemyArtwork. All four are built by static property initializers before the class is
 * first used. They are exposed through getter-only IReadOnlyDictionary properties, so callers
 * cannot reassign them and the interface offers no methods for changing entries. No table reads
 * another while it is being built, so their order in the class has no effect.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class EnemyTileSetDefinitions
{
    /// <summary>
    /// Maps each listed enemy id to a byte count, and every value shown is a whole multiple of 512:
    /// for example, 9728 for SideHopperParaBlue is 19 × 512, 7680 for each space pirate entry is 15
    /// × 512, and 3584 for Kamer and Coraz is 7 × 512. None, Holtz, Serris, Coran, Cory, Corla,
    /// UnknownMaybeGripper and OneEyeOpenWatching are stored with 0 rather than left out, so a
    /// lookup finds them and yields zero. An id absent from the table makes the indexer throw
    /// KeyNotFoundException, while TryGetValue returns false. Because these are index initializers,
    /// a repeated key would silently overwrite the earlier value instead of throwing.
    /// </summary>
    internal static IReadOnlyDictionary<Core.Enemies.EnemyDefinitionId, int> ByteCounts { get; } = new Dictionary<
        Core.Enemies.EnemyDefinitionId,
        int
    >
    {
        [Core.Enemies.EnemyDefinitionId.Ripper] = 1024,
        [Core.Enemies.EnemyDefinitionId.Reo] = 3072,
        [Core.Enemies.EnemyDefinitionId.ReoAlt] = 3072,
        [Core.Enemies.EnemyDefinitionId.Powamp] = 512,
        [Core.Enemies.EnemyDefinitionId.ElevatorGeemer] = 1024,
        [Core.Enemies.EnemyDefinitionId.Geemer] = 1024,
        [Core.Enemies.EnemyDefinitionId.Kago] = 4096,
        [Core.Enemies.EnemyDefinitionId.Segmentee] = 512,
        [Core.Enemies.EnemyDefinitionId.Zoomer] = 1024,
        [Core.Enemies.EnemyDefinitionId.WaterfallZoomer] = 1024,
        [Core.Enemies.EnemyDefinitionId.AlcatrazZoomer] = 1024,
        [Core.Enemies.EnemyDefinitionId.Yard] = 1024,
        [Core.Enemies.EnemyDefinitionId.LargeEyeZeela] = 1536,
        [Core.Enemies.EnemyDefinitionId.AnimatedMetroid] = 1536,
        [Core.Enemies.EnemyDefinitionId.PinkMella] = 1024,
        [Core.Enemies.EnemyDefinitionId.Magdollite] = 1024,
        [Core.Enemies.EnemyDefinitionId.SingleEyeZeela] = 1536,
        [Core.Enemies.EnemyDefinitionId.GoldPincers] = 2048,
        [Core.Enemies.EnemyDefinitionId.Reflec] = 2048,
        [Core.Enemies.EnemyDefinitionId.BeanZeela] = 1024,
        [Core.Enemies.EnemyDefinitionId.Sciser] = 1024,
        [Core.Enemies.EnemyDefinitionId.Fune] = 1024,
        [Core.Enemies.EnemyDefinitionId.GoldBug] = 1024,
        [Core.Enemies.EnemyDefinitionId.X] = 1536,
        [Core.Enemies.EnemyDefinitionId.Flea] = 1024,
        [Core.Enemies.EnemyDefinitionId.WallCrawler] = 1024,
        [Core.Enemies.EnemyDefinitionId.DragonCrystal] = 1024,
        [Core.Enemies.EnemyDefinitionId.Xringent] = 1024,
        [Core.Enemies.EnemyDefinitionId.Puyo] = 1536,
        [Core.Enemies.EnemyDefinitionId.YappingMaw] = 1536,
        [Core.Enemies.EnemyDefinitionId.Zoa] = 1536,
        [Core.Enemies.EnemyDefinitionId.Viola] = 1536,
        [Core.Enemies.EnemyDefinitionId.None] = 0,
        [Core.Enemies.EnemyDefinitionId.Grinch] = 1024,
        [Core.Enemies.EnemyDefinitionId.DarkSpacePirate] = 1024,
        [Core.Enemies.EnemyDefinitionId.GrayGamet] = 1024,
        [Core.Enemies.EnemyDefinitionId.ElevatorGate] = 1024,
        [Core.Enemies.EnemyDefinitionId.Grapple] = 512,
        [Core.Enemies.EnemyDefinitionId.DrayDoor] = 1024,
        [Core.Enemies.EnemyDefinitionId.BlueBombuAreaGate] = 1024,
        [Core.Enemies.EnemyDefinitionId.Draygon] = 1024,
        [Core.Enemies.EnemyDefinitionId.Mella] = 1536,
        [Core.Enemies.EnemyDefinitionId.Sciser1] = 1536,
        [Core.Enemies.EnemyDefinitionId.Ridley] = 1024,
        [Core.Enemies.EnemyDefinitionId.Sova] = 1024,
        [Core.Enemies.EnemyDefinitionId.Owtch] = 1024,
        [Core.Enemies.EnemyDefinitionId.OrangeGerutoa] = 1024,
        [Core.Enemies.EnemyDefinitionId.PurpleGerutoa] = 2048,
        [Core.Enemies.EnemyDefinitionId.Skultera] = 1536,
        [Core.Enemies.EnemyDefinitionId.Amoebas1] = 1536,
        [Core.Enemies.EnemyDefinitionId.Amoebas2] = 1536,
        [Core.Enemies.EnemyDefinitionId.FakeBomb] = 1536,
        [Core.Enemies.EnemyDefinitionId.MissileDoor] = 1536,
        [Core.Enemies.EnemyDefinitionId.SideHopperPink] = 4096,
        [Core.Enemies.EnemyDefinitionId.SideHopperParaBlue] = 9728,
        [Core.Enemies.EnemyDefinitionId.SideHopperGiant] = 8192,
        [Core.Enemies.EnemyDefinitionId.SideHopperBlue] = 8192,
        [Core.Enemies.EnemyDefinitionId.Waver] = 6144,
        [Core.Enemies.EnemyDefinitionId.Ripper2] = 6144,
        [Core.Enemies.EnemyDefinitionId.Ripper2Red] = 6144,
        [Core.Enemies.EnemyDefinitionId.Kamer] = 3584,
        [Core.Enemies.EnemyDefinitionId.Squeept] = 4096,
        [Core.Enemies.EnemyDefinitionId.BlueZebbo] = 1024,
        [Core.Enemies.EnemyDefinitionId.Chozo] = 512,
        [Core.Enemies.EnemyDefinitionId.FailedOwtch] = 2048,
        [Core.Enemies.EnemyDefinitionId.RedBullChozo] = 2048,
        [Core.Enemies.EnemyDefinitionId.DemonChozo] = 4096,
        [Core.Enemies.EnemyDefinitionId.Gripper] = 8192,
        [Core.Enemies.EnemyDefinitionId.Zebetite] = 8192,
        [Core.Enemies.EnemyDefinitionId.Seeker] = 1024,
        [Core.Enemies.EnemyDefinitionId.Holtz] = 0,
        [Core.Enemies.EnemyDefinitionId.Serris] = 0,
        [Core.Enemies.EnemyDefinitionId.MridleyGround] = 7680,
        [Core.Enemies.EnemyDefinitionId.Dessgeega] = 7680,
        [Core.Enemies.EnemyDefinitionId.SpacePirate] = 7680,
        [Core.Enemies.EnemyDefinitionId.RedSpacePirateTop] = 7680,
        [Core.Enemies.EnemyDefinitionId.RedSpacePirateHorizontal] = 7680,
        [Core.Enemies.EnemyDefinitionId.RedSpacePirateHorizontalDiagonal] = 7680,
        [Core.Enemies.EnemyDefinitionId.RedSpacePirateDiagonal] = 7680,
        [Core.Enemies.EnemyDefinitionId.RedSpacePirateVertical] = 7680,
        [Core.Enemies.EnemyDefinitionId.Spore] = 3072,
        [Core.Enemies.EnemyDefinitionId.SporeTiny] = 1024,
        [Core.Enemies.EnemyDefinitionId.SporeTinyTwo] = 1024,
        [Core.Enemies.EnemyDefinitionId.SporeTinyThree] = 1024,
        [Core.Enemies.EnemyDefinitionId.MotherBrain] = 1536,
        [Core.Enemies.EnemyDefinitionId.MotherBrainBody] = 3072,
        [Core.Enemies.EnemyDefinitionId.MotherBrainRock] = 1536,
        [Core.Enemies.EnemyDefinitionId.Crumble] = 1536,
        [Core.Enemies.EnemyDefinitionId.StoneMonster] = 1024,
        [Core.Enemies.EnemyDefinitionId.Coven] = 2048,
        [Core.Enemies.EnemyDefinitionId.CovenRestart] = 2048,
        [Core.Enemies.EnemyDefinitionId.Paratrooper] = 1024,
        [Core.Enemies.EnemyDefinitionId.BombTorizo] = 1024,
        [Core.Enemies.EnemyDefinitionId.DroneTourianDescent] = 2048,
        [Core.Enemies.EnemyDefinitionId.LotusBeamApe] = 1536,
        [Core.Enemies.EnemyDefinitionId.Alcoon] = 1536,
        [Core.Enemies.EnemyDefinitionId.Faunne] = 1024,
        [Core.Enemies.EnemyDefinitionId.StatueGhost1] = 3072,
        [Core.Enemies.EnemyDefinitionId.StatueGhost2] = 3072,
        [Core.Enemies.EnemyDefinitionId.StatueGhost3] = 1536,
        [Core.Enemies.EnemyDefinitionId.StatueGhost4] = 2048,
        [Core.Enemies.EnemyDefinitionId.StatueGhost5] = 1024,
        [Core.Enemies.EnemyDefinitionId.StatueGhost6] = 512,
        [Core.Enemies.EnemyDefinitionId.WreckedStatueGhost] = 512,
        [Core.Enemies.EnemyDefinitionId.WreckedShipDoorLower] = 4096,
        [Core.Enemies.EnemyDefinitionId.WreckedShipDoorUpper] = 512,
        [Core.Enemies.EnemyDefinitionId.ElevatorDoorLower] = 4096,
        [Core.Enemies.EnemyDefinitionId.ElevatorDoorUpper] = 512,
        [Core.Enemies.EnemyDefinitionId.MaridiaDoorLower] = 4096,
        [Core.Enemies.EnemyDefinitionId.MaridiaDoorUpper] = 512,
        [Core.Enemies.EnemyDefinitionId.Phantoon] = 4096,
        [Core.Enemies.EnemyDefinitionId.BombableQuicksand] = 1536,
        [Core.Enemies.EnemyDefinitionId.TatoriAsid] = 6144,
        [Core.Enemies.EnemyDefinitionId.Coraz] = 3584,
        [Core.Enemies.EnemyDefinitionId.Coran] = 0,
        [Core.Enemies.EnemyDefinitionId.Cory] = 0,
        [Core.Enemies.EnemyDefinitionId.Corla] = 0,
        [Core.Enemies.EnemyDefinitionId.BigSlug] = 3072,
        [Core.Enemies.EnemyDefinitionId.AtomicBossExplosion] = 8192,
        [Core.Enemies.EnemyDefinitionId.MotherBrainBodyDeath] = 8192,
        [Core.Enemies.EnemyDefinitionId.BabyMetroid] = 5632,
        [Core.Enemies.EnemyDefinitionId.EscapeShip] = 1024,
        [Core.Enemies.EnemyDefinitionId.BlueShield] = 6144,
        [Core.Enemies.EnemyDefinitionId.UnknownWatching] = 4608,
        [Core.Enemies.EnemyDefinitionId.BeamDoor] = 1024,
        [Core.Enemies.EnemyDefinitionId.CeresRdoor] = 1024,
        [Core.Enemies.EnemyDefinitionId.CeresRdoorWreckedCracked] = 1024,
        [Core.Enemies.EnemyDefinitionId.CeresRdoorMaridiaCracked] = 1024,
        [Core.Enemies.EnemyDefinitionId.MiniMotherBrain] = 6144,
        [Core.Enemies.EnemyDefinitionId.CeresTimeBlockLower] = 1536,
        [Core.Enemies.EnemyDefinitionId.CeresTimeBlockCenter] = 3072,
        [Core.Enemies.EnemyDefinitionId.CeresTimeBlockUpperLeft] = 3072,
        [Core.Enemies.EnemyDefinitionId.CeresTimeBlockUpperRight] = 3072,
        [Core.Enemies.EnemyDefinitionId.CeresTimedoorLeft] = 3072,
        [Core.Enemies.EnemyDefinitionId.CeresTimedoorRight] = 3072,
        [Core.Enemies.EnemyDefinitionId.CeresTimedoor] = 6144,
        [Core.Enemies.EnemyDefinitionId.MarbleStatueInactive] = 6144,
        [Core.Enemies.EnemyDefinitionId.MitesaloQuicksandSpawner] = 3072,
        [Core.Enemies.EnemyDefinitionId.SpoochBasher] = 3072,
        [Core.Enemies.EnemyDefinitionId.ScrewAttackPickup] = 3072,
        [Core.Enemies.EnemyDefinitionId.MartaInvincibleRidleyIntro] = 3072,
        [Core.Enemies.EnemyDefinitionId.MartaInvincibleRidleyExtendNeckMessageHandler] = 3072,
        [Core.Enemies.EnemyDefinitionId.OpenElevatorGate] = 3072,
        [Core.Enemies.EnemyDefinitionId.UnknownMaybeGripper] = 0,
        [Core.Enemies.EnemyDefinitionId.OneEyeOpenWatching] = 0,
    };

    /// <summary>
    /// Gives a small integer to just three enemies, 1 for SideHopperParaBlue and BombableQuicksand
    /// and 2 for Seeker, and each of those keys also has an entry in ByteCounts. Every other id has
    /// no entry here at all, not a zero. Reading such an id through the indexer throws
    /// KeyNotFoundException, whereas TryGetValue or ContainsKey report its absence. The numbers are
    /// stored independently of ByteCounts, so editing a byte count leaves these values unchanged,
    /// and the two tables must be kept in step by hand when ids are added or removed.
    /// </summary>
    internal static IReadOnlyDictionary<Core.Enemies.EnemyDefinitionId, int> FixedBlocks { get; } = new Dictionary<
        Core.Enemies.EnemyDefinitionId,
        int
    >
    {
        [Core.Enemies.EnemyDefinitionId.SideHopperParaBlue] = 1,
        [Core.Enemies.EnemyDefinitionId.BombableQuicksand] = 1,
        [Core.Enemies.EnemyDefinitionId.Seeker] = 2,
    };

    /// <summary>
    /// Plays the role of ByteCounts for UnplacedEnemyArtwork, keyed by that enum instead of an
    /// enemy id. Its four values are again multiples of 512: 1024 for Stoke is 2 × 512, and 1536
    /// for DeadSidehopperLivingTiles, TourianStatueGhosts and CeresDoors is 3 × 512. Any
    /// UnplacedEnemyArtwork member not listed here is missing rather than zero, so the indexer
    /// would throw KeyNotFoundException for it. As with ByteCounts, a duplicated key would
    /// overwrite the earlier value.
    /// </summary>
    internal static IReadOnlyDictionary<UnplacedEnemyArtwork, int> UnplacedByteCounts { get; } = new Dictionary<
        UnplacedEnemyArtwork,
        int
    >
    {
        [UnplacedEnemyArtwork.Stoke] = 1024,
        [UnplacedEnemyArtwork.DeadSidehopperLivingTiles] = 1536,
        [UnplacedEnemyArtwork.TourianStatueGhosts] = 1536,
        [UnplacedEnemyArtwork.CeresDoors] = 1536,
    };

    /// <summary>
    /// Counterpart of FixedBlocks for unplaced artwork, holding 1 for TourianStatueGhosts and for
    /// CeresDoors. Both keys also appear in UnplacedByteCounts. Stoke and DeadSidehopperLivingTiles
    /// have byte counts there but no entry here, so a lookup for either returns false from
    /// TryGetValue and throws from the indexer. Adding a member here without a matching
    /// UnplacedByteCounts entry would leave a count with no byte count beside it.
    /// </summary>
    internal static IReadOnlyDictionary<UnplacedEnemyArtwork, int> UnplacedFixedBlocks { get; } = new Dictionary<
        UnplacedEnemyArtwork,
        int
    >
    {
        [UnplacedEnemyArtwork.TourianStatueGhosts] = 1,
        [UnplacedEnemyArtwork.CeresDoors] = 1,
    };
}
