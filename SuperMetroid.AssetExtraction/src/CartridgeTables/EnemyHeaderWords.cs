/*
 * Maps enemy ids and unplaced artwork to bankless 16-bit header words, and registers the class and
 * its table types with a state graph registry. Headers gives most EnemyDefinitionId values their
 * word directly. The five Ceres door ids are absent from it and resolve in two steps:
 * SharedHeaders turns each into an UnplacedEnemyArtwork value, and UnplacedArtworkHeaders gives
 * that value's word. UnplacedArtworkHeaders also holds words for artwork that no id points to. All
 * three tables are built once, during static initialization of the class, and are shared by every
 * reader after that.
 */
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
        // Name runs only after Begin has accepted the class. It records the class under its full
        // namespace-qualified name. The type-argument array is empty because EnemyHeaderWords is
        // not generic.
        __registry.Name(typeof(EnemyHeaderWords), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.EnemyHeaderWords", global::System.Array.Empty<global::System.Type>()));
        // EnemyDefinitionId is the key type of both Headers and SharedHeaders. Registering it here
        // covers both uses, the Map at the end of this method included.
        __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId", global::System.Array.Empty<global::System.Type>()), false);
        // NativeWordIdentities is generic, and each closed form is a separate type with its own
        // static members. This call therefore registers only the EnemyDefinitionId form that
        // Headers uses.
        global::SuperMetroid.AssetExtraction.Cartridge.NativeWordIdentities<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>.__StateRegister(__registry);
        // UnplacedEnemyArtwork plays two roles here: it is the key type of UnplacedArtworkHeaders
        // and the value type of SharedHeaders. It is registered once, before both the wrapper and
        // the Map that depend on it.
        __registry.Enum<global::SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtwork>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtwork", global::System.Array.Empty<global::System.Type>()), false);
        // This is the second closed form of the same generic, the one UnplacedArtworkHeaders uses.
        // It is distinct from the EnemyDefinitionId form above, so the registration in that call
        // does not cover it, and it needs this call of its own.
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
            [EnemyDefinitionId.YaPo] = 0xcf7f,
            [EnemyDefinitionId.OtherZoomer] = 0xcfbf,
            [EnemyDefinitionId.RinkaGreen] = 0xcfff,
            [EnemyDefinitionId.RinkaRed] = 0xd03f,
            [EnemyDefinitionId.Memu] = 0xd07f,
            [EnemyDefinitionId.RinkaOrange] = 0xd0bf,
            [EnemyDefinitionId.RipperPurple] = 0xd0ff,
            [EnemyDefinitionId.RipperRed] = 0xd13f,
            [EnemyDefinitionId.RipperBlue] = 0xd17f,
            [EnemyDefinitionId.Energy] = 0xd1bf,
            [EnemyDefinitionId.Missiles] = 0xd1ff,
            [EnemyDefinitionId.Waver] = 0xd23f,
            [EnemyDefinitionId.Rio] = 0xd27f,
            [EnemyDefinitionId.Squeept] = 0xd2bf,
            [EnemyDefinitionId.MuBat] = 0xd2ff,
            [EnemyDefinitionId.Norfair] = 0xd33f,
            [EnemyDefinitionId.NorfairRemains] = 0xd37f,
            [EnemyDefinitionId.Sidehopper] = 0xd3bf,
            [EnemyDefinitionId.BustedMaridia] = 0xd3ff,
            [EnemyDefinitionId.Moheek] = 0xd43f,
            [EnemyDefinitionId.MugginsSwooper] = 0xd47f,
            [EnemyDefinitionId.Atomic] = 0xd4bf,
            [EnemyDefinitionId.Kago] = 0xd4ff,
            [EnemyDefinitionId.WallJumpTutorial] = 0xd53f,
            [EnemyDefinitionId.Owtch] = 0xd5bf,
            [EnemyDefinitionId.OwtchAlt] = 0xd5ff,
            [EnemyDefinitionId.CeilingBarrierMelderGlow] = 0xd63f,
            [EnemyDefinitionId.WallJumpTutorialAlt] = 0xd67f,
            [EnemyDefinitionId.Melder] = 0xd6bf,
            [EnemyDefinitionId.RanaGreen] = 0xd6ff,
            [EnemyDefinitionId.RanaRed] = 0xd73f,
            [EnemyDefinitionId.Holtz] = 0xd77f,
            [EnemyDefinitionId.NorfairPirateSymbols] = 0xd7bf,
            [EnemyDefinitionId.Boyon] = 0xd7ff,
            [EnemyDefinitionId.Bull] = 0xd83f,
            [EnemyDefinitionId.Ventilation] = 0xd87f,
            [EnemyDefinitionId.Parasite] = 0xd8ff,
            [EnemyDefinitionId.SandFlier] = 0xd93f,
            [EnemyDefinitionId.Spring] = 0xd97f,
            [EnemyDefinitionId.DessgeegaVanilla] = 0xd9bf,
            [EnemyDefinitionId.Alcoon] = 0xd9ff,
            [EnemyDefinitionId.WreckedShip] = 0xda3f,
            [EnemyDefinitionId.Omnoom] = 0xda7f,
            [EnemyDefinitionId.Alcoon2] = 0xdabf,
            [EnemyDefinitionId.BigSpringCrateria] = 0xdb7f,
            [EnemyDefinitionId.Eye] = 0xdbbf,
            [EnemyDefinitionId.Metool] = 0xdc3f,
            [EnemyDefinitionId.Skultera] = 0xdc7f,
            [EnemyDefinitionId.Cacatac] = 0xdcbf,
            [EnemyDefinitionId.Pillar] = 0xdcff,
            [EnemyDefinitionId.Reflec] = 0xdd3f,
            [EnemyDefinitionId.Geruta] = 0xdd7f,
            [EnemyDefinitionId.Dragon] = 0xddbf,
            [EnemyDefinitionId.Pipe] = 0xddff,
            [EnemyDefinitionId.Cacatac2] = 0xde3f,
            [EnemyDefinitionId.Grappler] = 0xde7f,
            [EnemyDefinitionId.Evir] = 0xdebf,
            [EnemyDefinitionId.Namihe] = 0xdeff,
            [EnemyDefinitionId.Skree] = 0xdf3f,
            [EnemyDefinitionId.Cacatac3] = 0xdfbf,
            [EnemyDefinitionId.BigSpringCeres] = 0xdfff,
            [EnemyDefinitionId.WreckingBall] = 0xe03f,
            [EnemyDefinitionId.BestPlantEver] = 0xe07f,
            [EnemyDefinitionId.Waver2] = 0xe0bf,
            [EnemyDefinitionId.Baby] = 0xe0ff,
            [EnemyDefinitionId.Evir2] = 0xe13f,
            [EnemyDefinitionId.Ripper2] = 0xe17f,
            [EnemyDefinitionId.WreckedLava] = 0xe1bf,
            [EnemyDefinitionId.Sciser] = 0xe1ff,
            [EnemyDefinitionId.RidleyCountdown] = 0xe27f,
            [EnemyDefinitionId.Spark] = 0xe2bf,
            [EnemyDefinitionId.Draygon] = 0xe2ff,
            [EnemyDefinitionId.Fish] = 0xe33f,
            [EnemyDefinitionId.Holtz2] = 0xe37f,
            [EnemyDefinitionId.Puyo] = 0xe3bf,
            [EnemyDefinitionId.Walking] = 0xe3ff,
            [EnemyDefinitionId.Multiviola] = 0xe43f,
            [EnemyDefinitionId.Viola] = 0xe47f,
            [EnemyDefinitionId.Puromi] = 0xe4bf,
            [EnemyDefinitionId.Skultera3] = 0xe4ff,
            [EnemyDefinitionId.Hibashi] = 0xe53f,
            [EnemyDefinitionId.Oculus] = 0xe57f,
            [EnemyDefinitionId.Kiru] = 0xe5bf,
            [EnemyDefinitionId.Magdollite] = 0xe5ff,
            [EnemyDefinitionId.Koma] = 0xe63f,
            [EnemyDefinitionId.Skultera2] = 0xe67f,
            [EnemyDefinitionId.Zeb] = 0xe6bf,
            [EnemyDefinitionId.Geega] = 0xe6ff,
            [EnemyDefinitionId.Bang] = 0xe73f,
            [EnemyDefinitionId.Zeela] = 0xe77f,
            [EnemyDefinitionId.Fune] = 0xe7bf,
            [EnemyDefinitionId.Geemer] = 0xe7ff,
            [EnemyDefinitionId.Reflec2] = 0xe83f,
            [EnemyDefinitionId.Sova] = 0xe87f,
            [EnemyDefinitionId.Draygon2] = 0xe8bf,
            [EnemyDefinitionId.PowerBombDoor] = 0xe8ff,
            [EnemyDefinitionId.Metaree] = 0xe93f,
            [EnemyDefinitionId.DachoraPurple] = 0xe97f,
            [EnemyDefinitionId.Fireflea] = 0xe9bf,
            [EnemyDefinitionId.DachoraBlue] = 0xe9ff,
            [EnemyDefinitionId.Gamet] = 0xea3f,
            [EnemyDefinitionId.KraidEyeLatch] = 0xea7f,
            [EnemyDefinitionId.KagoAndOthers] = 0xeabf,
            [EnemyDefinitionId.Zoa] = 0xeaff,
            [EnemyDefinitionId.GoDownCudder] = 0xeb3f,
            [EnemyDefinitionId.Kzan] = 0xeb7f,
            [EnemyDefinitionId.Viable] = 0xebbf,
            [EnemyDefinitionId.Yard] = 0xebff,
            [EnemyDefinitionId.Bugs] = 0xec3f,
            [EnemyDefinitionId.Choot] = 0xec7f,
            [EnemyDefinitionId.Oum] = 0xecbf,
            [EnemyDefinitionId.Tatori] = 0xecff,
            [EnemyDefinitionId.Mella] = 0xed3f,
            [EnemyDefinitionId.Mellow] = 0xed7f,
            [EnemyDefinitionId.Ripper] = 0xedff,
            [EnemyDefinitionId.Polyp] = 0xee3f,
            [EnemyDefinitionId.Gripper] = 0xee7f,
            [EnemyDefinitionId.Waver3] = 0xeebf,
            [EnemyDefinitionId.MultiviolaAlt] = 0xeeff,
            [EnemyDefinitionId.Tripper] = 0xef7f,
            [EnemyDefinitionId.DessgeegaCeres] = 0xefff,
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
            [EnemyDefinitionId.KiHunter] = 0xf453,
            [EnemyDefinitionId.WorkRobot] = 0xf493,
            [EnemyDefinitionId.UnpoweredWorkRobot] = 0xf593,
            [EnemyDefinitionId.Zebetite] = 0xf613,
            [EnemyDefinitionId.PirateGrey] = 0xf653,
            [EnemyDefinitionId.PirateGreen] = 0xf693,
            [EnemyDefinitionId.PirateRed] = 0xf6d3,
            [EnemyDefinitionId.PirateGold] = 0xf713,
            [EnemyDefinitionId.PirateMagenta] = 0xf753,
            [EnemyDefinitionId.PirateSilver] = 0xf793,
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
            [EnemyDefinitionId.CeresCeilingDoor] = UnplacedEnemyArtwork.CeresDoors,
            [EnemyDefinitionId.CeresRightDoor] = UnplacedEnemyArtwork.CeresDoors,
            [EnemyDefinitionId.CeresMidDoor] = UnplacedEnemyArtwork.CeresDoors,
            [EnemyDefinitionId.CeresLeftDoor] = UnplacedEnemyArtwork.CeresDoors,
            [EnemyDefinitionId.CeresBottomDoor] = UnplacedEnemyArtwork.CeresDoors,
        };
}
