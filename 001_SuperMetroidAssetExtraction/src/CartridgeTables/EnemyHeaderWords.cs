using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>
/// Header words for enemy definitions and for artwork that has no enemy definition. Each word is 16
/// bits wide and carries no bank.
/// </summary>
internal static partial class EnemyHeaderWords
{
    /// <summary>
    /// Registers this class and the types its tables use. Each enum is registered before the
    /// NativeWordIdentities built over it, and both key types are registered before the Map that
    /// joins them.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin reports false, nothing further is registered for this class.
        if (!__registry.Begin(typeof(EnemyHeaderWords))) { return; }
        __registry.Name(typeof(EnemyHeaderWords), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.EnemyHeaderWords", global::System.Array.Empty<global::System.Type>()));
        __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId", global::System.Array.Empty<global::System.Type>()), false);
        global::SuperMetroid.AssetExtraction.Cartridge.NativeWordIdentities<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtwork>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtwork", global::System.Array.Empty<global::System.Type>()), false);
        global::SuperMetroid.AssetExtraction.Cartridge.NativeWordIdentities<global::SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtwork>.__StateRegister(__registry);
        // Describes SharedHeaders, which maps EnemyDefinitionId to UnplacedEnemyArtwork.
        __registry.Map<global::SuperMetroid.Core.Enemies.EnemyDefinitionId, global::SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtwork>();
    }

    /// <summary>
    /// The indexer form of initializer lets a repeated key overwrite the earlier entry without an
    /// error, so adding an id twice keeps only the last word. Most words sit 0x40 apart. A gap is
    /// often taken by UnplacedArtworkHeaders: Zoomer 0xCEBF + 0x40 = 0xCEFF, which is Stoke. From
    /// Boulder onward the low byte changes from the BF/FF/3F/7F pattern to 0x93/0xD3, but the 0x40
    /// step stays.
    /// </summary>
    internal static readonly NativeWordIdentities<EnemyDefinitionId> Headers = new(
        new Dictionary<EnemyDefinitionId, ushort>
        {
            [EnemyDefinitionId.Zoomer] = 0xcebf,
            [EnemyDefinitionId.Mochtroid] = 0xcf3f,
            [EnemyDefinitionId.Rinka] = 0xcfff,
            [EnemyDefinitionId.Waver] = 0xd23f,
            [EnemyDefinitionId.Rio] = 0xd27f,
            [EnemyDefinitionId.Squeept] = 0xd2bf,
            [EnemyDefinitionId.Sidehopper] = 0xd3bf,
            [EnemyDefinitionId.Atomic] = 0xd4bf,
            [EnemyDefinitionId.Kago] = 0xd4ff,
            [EnemyDefinitionId.Owtch] = 0xd5bf,
            [EnemyDefinitionId.Holtz] = 0xd77f,
            [EnemyDefinitionId.Boyon] = 0xd7ff,
            [EnemyDefinitionId.Bull] = 0xd83f,
            [EnemyDefinitionId.Dessgeega] = 0xd9bf,
            [EnemyDefinitionId.Alcoon] = 0xd9ff,
            [EnemyDefinitionId.Skultera] = 0xdc7f,
            [EnemyDefinitionId.Cacatac] = 0xdcbf,
            [EnemyDefinitionId.Geruta] = 0xdd7f,
            [EnemyDefinitionId.Dragon] = 0xddbf,
            [EnemyDefinitionId.Evir] = 0xdebf,
            [EnemyDefinitionId.Namihe] = 0xdeff,
            [EnemyDefinitionId.Skree] = 0xdf3f,
            [EnemyDefinitionId.BabyMetroid] = 0xe0ff,
            [EnemyDefinitionId.Sciser] = 0xe1ff,
            [EnemyDefinitionId.Spark] = 0xe2bf,
            [EnemyDefinitionId.DraygonBody] = 0xe2ff,
            [EnemyDefinitionId.Puyo] = 0xe3bf,
            [EnemyDefinitionId.Multiviola] = 0xe43f,
            [EnemyDefinitionId.Viola] = 0xe47f,
            [EnemyDefinitionId.Hibashi] = 0xe53f,
            [EnemyDefinitionId.Magdollite] = 0xe5ff,
            [EnemyDefinitionId.Zeb] = 0xe6bf,
            [EnemyDefinitionId.Geega] = 0xe6ff,
            [EnemyDefinitionId.Zeela] = 0xe77f,
            [EnemyDefinitionId.Fune] = 0xe7bf,
            [EnemyDefinitionId.Sova] = 0xe87f,
            [EnemyDefinitionId.Metaree] = 0xe93f,
            [EnemyDefinitionId.Fireflea] = 0xe9bf,
            [EnemyDefinitionId.Dachora] = 0xe9ff,
            [EnemyDefinitionId.Gamet] = 0xea3f,
            [EnemyDefinitionId.Zoa] = 0xeaff,
            [EnemyDefinitionId.KzanTop] = 0xeb7f,
            [EnemyDefinitionId.Yard] = 0xebff,
            [EnemyDefinitionId.Choot] = 0xec7f,
            [EnemyDefinitionId.Oum] = 0xecbf,
            [EnemyDefinitionId.Mella] = 0xed3f,
            [EnemyDefinitionId.Mellow] = 0xed7f,
            [EnemyDefinitionId.Ripper] = 0xedff,
            [EnemyDefinitionId.Polyp] = 0xee3f,
            [EnemyDefinitionId.Tripper] = 0xef7f,
            [EnemyDefinitionId.Kamer] = 0xf07f,
            [EnemyDefinitionId.Sbug] = 0xf0bf,
            [EnemyDefinitionId.Zero] = 0xf0ff,
            [EnemyDefinitionId.Boulder] = 0xf193,
            [EnemyDefinitionId.Botwoon] = 0xf1d3,
            [EnemyDefinitionId.Shaktool] = 0xf213,
            [EnemyDefinitionId.Beetom] = 0xf253,
            [EnemyDefinitionId.Powamp] = 0xf293,
            [EnemyDefinitionId.Etecoon] = 0xf2d3,
            [EnemyDefinitionId.Zebbo] = 0xf313,
            [EnemyDefinitionId.Coven] = 0xf353,
            [EnemyDefinitionId.YappingMaw] = 0xf413,
            [EnemyDefinitionId.KihunterGreen] = 0xf453,
            [EnemyDefinitionId.WorkRobot] = 0xf493,
            [EnemyDefinitionId.UnpoweredWorkRobot] = 0xf593,
            [EnemyDefinitionId.Zebetite] = 0xf613,
            [EnemyDefinitionId.PirateGreyWalking] = 0xf653,
            [EnemyDefinitionId.PirateGreenWalking] = 0xf693,
            [EnemyDefinitionId.PirateRedWalking] = 0xf6d3,
            [EnemyDefinitionId.PirateGoldWalking] = 0xf713,
            [EnemyDefinitionId.PirateMagentaWalking] = 0xf753,
            [EnemyDefinitionId.PirateSilverWalking] = 0xf793,
        }
    );

    /// <summary>
    /// Header words for artwork with no EnemyDefinitionId of its own. None of these four words
    /// appears in Headers. They fill gaps in its 0x40 spacing, as 0xEDBF does between Mella 0xED7F
    /// and Ripper 0xEDFF.
    /// </summary>
    internal static readonly NativeWordIdentities<UnplacedEnemyArtwork> UnplacedArtworkHeaders = new(
        new Dictionary<UnplacedEnemyArtwork, ushort>
        {
            [UnplacedEnemyArtwork.Stoke] = 0xCEFF,
            [UnplacedEnemyArtwork.DeadSidehopperLivingTiles] = 0xEDBF,
            [UnplacedEnemyArtwork.TourianStatueGhosts] = 0xF03F,
            [UnplacedEnemyArtwork.CeresDoors] = 0xE23F,
        }
    );

    /// <summary>
    /// Ids that have no entry in Headers and borrow an artwork header instead. All five Ceres door
    /// ids resolve to CeresDoors, and so to word 0xE23F in UnplacedArtworkHeaders.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyDefinitionId, UnplacedEnemyArtwork> SharedHeaders { get; } =
        new Dictionary<EnemyDefinitionId, UnplacedEnemyArtwork>
        {
            [EnemyDefinitionId.CeresElevatorRoomWall] = UnplacedEnemyArtwork.CeresDoors,
            [EnemyDefinitionId.CeresRidleyRoomDoor] = UnplacedEnemyArtwork.CeresDoors,
            [EnemyDefinitionId.CeresElevatorDoor] = UnplacedEnemyArtwork.CeresDoors,
            [EnemyDefinitionId.CeresDoor] = UnplacedEnemyArtwork.CeresDoors,
            [EnemyDefinitionId.CeresGetawayChamberWall] = UnplacedEnemyArtwork.CeresDoors,
        };
}
