using SuperMetroid.Core.Enemies;
namespace SuperMetroid.Core.World.RoomStates;
[StateGraphCatalog]
internal static partial class BrinstarRoomEnemyPopulationDefinitions
{
    /// <summary>
    /// Each get-only property is built once, when the class is first initialised, and every read
    /// returns that same instance. A placed definition receives its enemies in the order they are
    /// passed to the constructor. Each builder takes the position as an (x, y) pair. Where Side,
    /// Direction or Variant is not passed, the builder uses whatever EnemyBuilders supplies when it
    /// is omitted.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition BrinstarPreMap { get; } =
        new(EnemyBuilders.Waver(new(672, 208)), EnemyBuilders.Waver(new(768, 304)), EnemyBuilders.Waver(new(880, 240)), EnemyBuilders.Waver(new(1200, 160)), EnemyBuilders.Waver(new(1200, 240)));

    /// <summary>
    /// An empty definition is a different type from a placed one, so a room state without enemies
    /// is declared as this type rather than as a placed definition with no arguments. Giving such a
    /// state enemies means changing the declared type as well as the initialiser.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition GreenBrinstarMap { get; } = new(nameof(GreenBrinstarMap));
    internal static EmptyRoomEnemyPopulationDefinition GreenBrinstarMissileRefill { get; } = new(nameof(GreenBrinstarMissileRefill));
    /// <summary>
    /// Side, Direction and Variant are named arguments, so any subset may be passed in any order on
    /// one enemy. The second Kihunter combines Direction with Side.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition SporeSpawnKihunters { get; } =
        new(EnemyBuilders.Kihunter(new(3488, 480), Side: EnemyHorizontalOrientation.Left), EnemyBuilders.Kihunter(new(3264, 272), Direction: EnemyVerticalDirection.Up, Side: EnemyHorizontalOrientation.Right));

    internal static EmptyRoomEnemyPopulationDefinition EtecoonSuper { get; } = new(nameof(EtecoonSuper));
    internal static EmptyRoomEnemyPopulationDefinition DachoraEnergyRefill { get; } = new(nameof(DachoraEnergyRefill));
    internal static PlacedRoomEnemyPopulationDefinition SporeSpawnFarming { get; } = new(EnemyBuilders.Skree(new(3316, 480), Side: EnemyHorizontalOrientation.Left), EnemyBuilders.Skree(new(3200, 368)));
    internal static EmptyRoomEnemyPopulationDefinition HopperEnergyTank { get; } = new(nameof(HopperEnergyTank));
    internal static PlacedRoomEnemyPopulationDefinition BetaPowerBomb { get; } = new(EnemyBuilders.Reo(new(144, 368)));
    internal static PlacedRoomEnemyPopulationDefinition WaterwayEnergyTank { get; } = new(EnemyBuilders.Reo(new(320, 368)));
    /// <summary>
    /// This and ConstructionZoneDefault have the same contents but are two distinct objects. An
    /// edit here leaves the default state as it was, so if both should change they must be edited
    /// together.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition ConstructionZoneWhenZebesAwake { get; } = new(EnemyBuilders.Geemer(new(448, 464)));
    /// <summary>
    /// Same contents as BlueBrinstarEnergyTankDefault, held in a separate instance; changing one
    /// state does not change the other.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition BlueBrinstarEnergyTankWhenZebesAwake { get; } = new(EnemyBuilders.Geemer(new(592, 816), Direction: EnemyVerticalDirection.Up));
    internal static PlacedRoomEnemyPopulationDefinition NoobBridge { get; } =
        new(EnemyBuilders.Geemer(new(48, 272)), EnemyBuilders.Geemer(new(48, 816)), EnemyBuilders.Geemer(new(96, 304), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Geemer(new(144, 304), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Geemer(new(352, 240), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Geemer(new(464, 816), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Geemer(new(544, 816), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Geemer(new(640, 816), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Geemer(new(752, 176), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Geemer(new(752, 816), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Geemer(new(3456, 336), Side: EnemyHorizontalOrientation.Left), EnemyBuilders.Skree(new(80, 816)), EnemyBuilders.Skree(new(656, 752)), EnemyBuilders.Skree(new(768, 752), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Skree(new(864, 752), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Skree(new(2576, 32), Direction: EnemyVerticalDirection.Down));
    internal static PlacedRoomEnemyPopulationDefinition MorphBallWhenZebesAwake { get; } = new(EnemyBuilders.Zeb(new(464, 480)), EnemyBuilders.Zeb(new(3408, 368)));
    internal static EmptyRoomEnemyPopulationDefinition WarehouseSave { get; } = new(nameof(WarehouseSave));
    internal static PlacedRoomEnemyPopulationDefinition MorphBallDefault { get; } =
        new(EnemyBuilders.Zeb(new(1248, 448)), EnemyBuilders.Zeb(new(1264, 224)), EnemyBuilders.Zeb(new(1520, 336), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Zeb(new(2096, 256), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zeb(new(2288, 656), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zeb(new(2528, 48), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Zeb(new(2912, 752), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Zeb(new(3056, 144), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Zeb(new(3264, 432), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zeb(new(3472, 752), Direction: EnemyVerticalDirection.Up));
    internal static PlacedRoomEnemyPopulationDefinition WarehouseZeela { get; } = new(EnemyBuilders.Zeela(new(3160, 160)), EnemyBuilders.Zeela(new(3160, 160)), EnemyBuilders.Zeela(new(3472, 848)));
    internal static PlacedRoomEnemyPopulationDefinition RedTower { get; } =
        new(EnemyBuilders.Zoa(new(480, 1216)), EnemyBuilders.Zoa(new(480, 464), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(600, 544), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(600, 896), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zeb(new(464, 1008), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Zeb(new(672, 576), Side: EnemyHorizontalOrientation.Right));
    internal static PlacedRoomEnemyPopulationDefinition BlueBrinstarBoulders { get; } =
        new(EnemyBuilders.Zebbo(new(2352, 880), Side: EnemyHorizontalOrientation.Left), EnemyBuilders.Zebbo(new(2608, 400), Side: EnemyHorizontalOrientation.Left), EnemyBuilders.Zebbo(new(2944, 80), Side: EnemyHorizontalOrientation.Left), EnemyBuilders.Zebbo(new(3216, 80), Side: EnemyHorizontalOrientation.Left), EnemyBuilders.Zoa(new(256, 544), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(256, 880), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(1904, 544), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(3040, 880), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(3120, 128), Side: EnemyHorizontalOrientation.Right));

    internal static EmptyRoomEnemyPopulationDefinition BillyMays { get; } = new(nameof(BillyMays));
    internal static EmptyRoomEnemyPopulationDefinition BigPinkSaveRoom { get; } = new(nameof(BigPinkSaveRoom));
    internal static PlacedRoomEnemyPopulationDefinition BigPink { get; } =
        new(EnemyBuilders.Yard(new(800, 816)), EnemyBuilders.Yard(new(1056, 48)), EnemyBuilders.Yard(new(1600, 48)), EnemyBuilders.Yard(new(2176, 176)), EnemyBuilders.Yard(new(2176, 816)), EnemyBuilders.Yard(new(2384, 816)), EnemyBuilders.Yard(new(2400, 176)), EnemyBuilders.Yard(new(2576, 176)), EnemyBuilders.Yard(new(2784, 176)), EnemyBuilders.Yard(new(2784, 816)), EnemyBuilders.Yard(new(2992, 176)), EnemyBuilders.Yard(new(3216, 176)), EnemyBuilders.Zoa(new(848, 48), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(896, 544), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(960, 176), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(1248, 816)), EnemyBuilders.Zoa(new(1584, 48), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(2944, 816)), EnemyBuilders.Zoa(new(3344, 48)), EnemyBuilders.Zoa(new(3360, 336), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(3360, 816)));

    internal static EmptyRoomEnemyPopulationDefinition EtecoonSave { get; } = new(nameof(EtecoonSave));
    internal static PlacedRoomEnemyPopulationDefinition BelowSpazer { get; } =
        new(EnemyBuilders.Etecoon(new(2064, 304)), EnemyBuilders.Etecoon(new(2208, 608)), EnemyBuilders.Etecoon(new(2352, 304)), EnemyBuilders.Etecoon(new(2496, 608)), EnemyBuilders.Etecoon(new(3184, 608)));

    internal static EmptyRoomEnemyPopulationDefinition GreenBrinstarSave { get; } = new(nameof(GreenBrinstarSave));
    internal static EmptyRoomEnemyPopulationDefinition Spazer { get; } = new(nameof(Spazer));
    internal static PlacedRoomEnemyPopulationDefinition PinkBrinstarPowerBombs { get; } = new(EnemyBuilders.Zeela(new(448, 1040)), EnemyBuilders.Zeela(new(448, 1040)), EnemyBuilders.Zeela(new(480, 448)), EnemyBuilders.Zeela(new(640, 384)), EnemyBuilders.Zeela(new(704, 256)));
    internal static EmptyRoomEnemyPopulationDefinition RedTowerRefill { get; } = new(nameof(RedTowerRefill));
    internal static EmptyRoomEnemyPopulationDefinition KraidRefill { get; } = new(nameof(KraidRefill));
    internal static EmptyRoomEnemyPopulationDefinition VariaSuit { get; } = new(nameof(VariaSuit));
    internal static EmptyRoomEnemyPopulationDefinition RedBrinstarSave { get; } = new(nameof(RedBrinstarSave));
    internal static PlacedRoomEnemyPopulationDefinition BlueBrinstarEnergyTankDefault { get; } = new(EnemyBuilders.Geemer(new(592, 816), Direction: EnemyVerticalDirection.Up));
    internal static PlacedRoomEnemyPopulationDefinition GreenBrinstarFirefleas { get; } = new(EnemyBuilders.Geemer(new(3232, 608), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Geemer(new(3456, 800)));
    internal static PlacedRoomEnemyPopulationDefinition GreenBrinstarBeetoms { get; } = new(EnemyBuilders.Beetom(new(3408, 192)));
    /// <summary>
    /// The first five positions repeat those in BelowSpazer but use the Norfair builder. The two
    /// lists are built separately, so moving an entry in one does not move it in the other.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition EtecoonEnergyTank { get; } = new(EnemyBuilders.Norfair(new(2064, 304)), EnemyBuilders.Norfair(new(2208, 608)), EnemyBuilders.Norfair(new(2352, 304)), EnemyBuilders.Norfair(new(2496, 608)), EnemyBuilders.Norfair(new(3184, 608)), EnemyBuilders.Desgeega(new(960, 800)), EnemyBuilders.Zoa(new(448, 464), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(640, 512), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zeb(new(448, 384)), EnemyBuilders.Zeb(new(576, 896), Direction: EnemyVerticalDirection.Up));
    internal static PlacedRoomEnemyPopulationDefinition PinkBrinstarHoppers { get; } = new(EnemyBuilders.Dragon(new(128, 400), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Dragon(new(512, 464), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Dragon(new(1232, 400), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Dragon(new(1488, 400), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Rio(new(304, 192)), EnemyBuilders.Rio(new(352, 400), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Rio(new(560, 192), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Rio(new(656, 400), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Rio(new(1168, 192)), EnemyBuilders.Rio(new(1424, 400), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Rio(new(1520, 480), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Rio(new(1616, 400), Direction: EnemyVerticalDirection.Down));
    /// <summary>
    /// Fune takes its Variant as an integer literal here (1, 2 or left out). Other builders in this
    /// file pass EnemyFacetPalette values instead.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition WarehouseEnergyTank { get; } = new(EnemyBuilders.Fune(new(256, 48)), EnemyBuilders.Fune(new(320, 304), Variant: 1), EnemyBuilders.Fune(new(384, 304)), EnemyBuilders.Fune(new(448, 48), Variant: 2), EnemyBuilders.Fune(new(3072, 64), Variant: 1), EnemyBuilders.Fune(new(3072, 112)), EnemyBuilders.Fune(new(3072, 304), Variant: 1), EnemyBuilders.Fune(new(3072, 352)), EnemyBuilders.Fune(new(3072, 544), Variant: 1), EnemyBuilders.Fune(new(3072, 592)), EnemyBuilders.Fune(new(3072, 880), Variant: 1), EnemyBuilders.Fune(new(3216, 32), Variant: 2), EnemyBuilders.Fune(new(3216, 320)), EnemyBuilders.Fune(new(3216, 560), Variant: 1), EnemyBuilders.Fune(new(3216, 800), Variant: 2), EnemyBuilders.Fune(new(3232, 560), Variant: 2), EnemyBuilders.Fune(new(3264, 800), Variant: 2), EnemyBuilders.Fune(new(3376, 0), Variant: 2), EnemyBuilders.Fune(new(3376, 256), Variant: 2), EnemyBuilders.Fune(new(3376, 496)), EnemyBuilders.Fune(new(3376, 560)), EnemyBuilders.Fune(new(3376, 752), Variant: 2), EnemyBuilders.Fune(new(3376, 800)), EnemyBuilders.Fune(new(3440, 560), Variant: 1), EnemyBuilders.Fune(new(3504, 0), Variant: 1), EnemyBuilders.Fune(new(3504, 256)), EnemyBuilders.Fune(new(3504, 560), Variant: 2), EnemyBuilders.Fune(new(3536, 800), Variant: 1));
    internal static PlacedRoomEnemyPopulationDefinition WarehouseEntrance { get; } = new(EnemyBuilders.Owtch(new(1264, 80), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Owtch(new(1456, 128), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Gamet(new(3376, 0), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Gamet(new(3440, 16), Direction: EnemyVerticalDirection.Down));
    internal static PlacedRoomEnemyPopulationDefinition WarehouseKihunter { get; } = new(EnemyBuilders.Kihunter(new(16, 240)), EnemyBuilders.Kihunter(new(768, 736), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Kihunter(new(3136, 128), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Kihunter(new(3136, 512), Side: EnemyHorizontalOrientation.Left));
    internal static PlacedRoomEnemyPopulationDefinition GreenBrinstarMainShaft { get; } = new(EnemyBuilders.Mella(new(512, 16)), EnemyBuilders.Mella(new(1024, 16)), EnemyBuilders.Mella(new(1504, 80)), EnemyBuilders.Mella(new(1888, 16)), EnemyBuilders.Mella(new(2416, 16)), EnemyBuilders.Mella(new(2744, 96)), EnemyBuilders.Mella(new(3136, 16)), EnemyBuilders.Mella(new(3296, 16)), EnemyBuilders.Mella(new(3520, 16)), EnemyBuilders.Mella(new(3536, 320)), EnemyBuilders.Mella(new(3536, 592)));
    internal static PlacedRoomEnemyPopulationDefinition SporeSpawnSuper { get; } = new(EnemyBuilders.Waver(new(3328, 240)), EnemyBuilders.Waver(new(3392, 368)));
    internal static PlacedRoomEnemyPopulationDefinition EarlySupers { get; } = new(EnemyBuilders.Skree(new(720, 800)), EnemyBuilders.Skree(new(752, 816)), EnemyBuilders.Skree(new(768, 816)));
    internal static PlacedRoomEnemyPopulationDefinition RedBrinstarFirefleas { get; } = new(EnemyBuilders.Geemer(new(3200, 384), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Geemer(new(3456, 448)));
    internal static PlacedRoomEnemyPopulationDefinition ConstructionZoneDefault { get; } = new(EnemyBuilders.Geemer(new(448, 464)));
    internal static PlacedRoomEnemyPopulationDefinition GreenHillZone { get; } = new(EnemyBuilders.Skree(new(3568, 192)), EnemyBuilders.Skree(new(176, 368)), EnemyBuilders.Skree(new(240, 368)), EnemyBuilders.Skree(new(288, 608)), EnemyBuilders.Skree(new(352, 608)), EnemyBuilders.Skree(new(720, 192)));
    internal static PlacedRoomEnemyPopulationDefinition Dachora { get; } = new(EnemyBuilders.Owtch(new(2688, 192), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Dachora(new(2496, 192), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Dachora(new(3232, 208), Side: EnemyHorizontalOrientation.Right));
    internal static PlacedRoomEnemyPopulationDefinition Hellway { get; } = new(EnemyBuilders.Chute(new(128, 912)), EnemyBuilders.Chute(new(400, 912)), EnemyBuilders.Owtch(new(784, 1296), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Owtch(new(992, 896), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Owtch(new(1088, 768), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Owtch(new(1312, 720), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Owtch(new(1472, 1088), Direction: EnemyVerticalDirection.Up));
    internal static EmptyRoomEnemyPopulationDefinition FirstMissile { get; } = new(nameof(FirstMissile));
    /// <summary>
    /// Some Sidehopper and Sciser entries pass a palette Variant and others leave it out. The same
    /// enemy kind can therefore appear in more than one colour within a single room state.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition Kraid { get; } = new(EnemyBuilders.MiniMella(new(1200, 368)), EnemyBuilders.MiniMella(new(1408, 368), Direction: EnemyVerticalDirection.Down), EnemyBuilders.MiniMella(new(2640, 480)), EnemyBuilders.MiniMella(new(2768, 448), Direction: EnemyVerticalDirection.Down), EnemyBuilders.MiniMella(new(3440, 192), Direction: EnemyVerticalDirection.Down), EnemyBuilders.MiniMella(new(3520, 416)), EnemyBuilders.MiniMella(new(3536, 464)), EnemyBuilders.Snipper(new(2864, 144), Variant: EnemyFacetPalette.RedOrange), EnemyBuilders.Sciser(new(2800, 832), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Sciser(new(3344, 336), Variant: EnemyFacetPalette.Purple, Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Sciser(new(3392, 160), Variant: EnemyFacetPalette.Purple, Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Sidehopper(new(1520, 16), Variant: EnemyFacetPalette.RedOrange), EnemyBuilders.Sidehopper(new(2944, 224), Variant: EnemyFacetPalette.RedOrange), EnemyBuilders.Sidehopper(new(2944, 464), Variant: EnemyFacetPalette.RedOrange), EnemyBuilders.Sidehopper(new(3072, 400)), EnemyBuilders.Sidehopper(new(3136, 384)), EnemyBuilders.Sidehopper(new(3392, 48)), EnemyBuilders.Sidehopper(new(3424, 688)), EnemyBuilders.Sidehopper(new(3456, 416)));
    internal static EmptyRoomEnemyPopulationDefinition BrinstarReserveTank { get; } = new(nameof(BrinstarReserveTank));
    internal static PlacedRoomEnemyPopulationDefinition XrayScope { get; } = new(EnemyBuilders.Holtz(new(464, 768)), EnemyBuilders.Holtz(new(1088, 496)), EnemyBuilders.Holtz(new(1360, 496)), EnemyBuilders.Zeb(new(1584, 1104), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Zoa(new(2112, 576), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(2480, 256), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(3008, 576), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(3280, 272), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zoa(new(3504, 128)), EnemyBuilders.Zbot(new(1408, 1040), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Zbot(new(3536, 1312), Side: EnemyHorizontalOrientation.Right));
    internal static PlacedRoomEnemyPopulationDefinition AlphaPowerBomb { get; } = new(EnemyBuilders.Holtz(new(2032, 368)), EnemyBuilders.Holtz(new(2256, 368)), EnemyBuilders.Holtz(new(2480, 368)));
    internal static PlacedRoomEnemyPopulationDefinition KraidEyeDoor { get; } = new(EnemyBuilders.KraidEye(new(80, 160)));
    /// <summary>
    /// Several entries pass both Variant and a facing argument; each is applied to that enemy only
    /// and does not carry over to the next entry of the same kind.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition Caterpillar { get; } = new(EnemyBuilders.Zeb(new(560, 144), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Waver(new(624, 224), Variant: EnemyFacetPalette.RedOrange), EnemyBuilders.Waver(new(800, 304), Variant: EnemyFacetPalette.RedOrange), EnemyBuilders.Sova(new(992, 368), Variant: EnemyFacetPalette.RedOrange, Direction: EnemyVerticalDirection.Down), EnemyBuilders.Halzyn(new(1152, 416), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Skree(new(1296, 416), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Zoomer(new(1520, 128), Variant: EnemyFacetPalette.RedOrange, Direction: EnemyVerticalDirection.Up), EnemyBuilders.Zeb(new(1840, 80), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Sidehopper(new(1856, 160), Variant: EnemyFacetPalette.RedOrange), EnemyBuilders.Sova(new(1936, 416), Variant: EnemyFacetPalette.RedOrange, Side: EnemyHorizontalOrientation.Left), EnemyBuilders.Metroid(new(2192, 304)), EnemyBuilders.Sciser(new(2512, 336), Variant: EnemyFacetPalette.RedOrange, Side: EnemyHorizontalOrientation.Left), EnemyBuilders.Skree(new(2512, 432), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Sciser(new(2576, 384), Variant: EnemyFacetPalette.RedOrange, Side: EnemyHorizontalOrientation.Left), EnemyBuilders.Sova(new(2800, 816), Variant: EnemyFacetPalette.RedOrange), EnemyBuilders.Metroid(new(2832, 592)), EnemyBuilders.Geemer(new(3008, 64), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Geemer(new(3120, 64), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Skree(new(3296, 384), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Halzyn(new(3360, 256), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Geemer(new(3472, 64), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Zoomer(new(3472, 272)), EnemyBuilders.Geemer(new(3584, 64), Direction: EnemyVerticalDirection.Up), EnemyBuilders.Zoomer(new(3584, 272), Variant: EnemyFacetPalette.RedOrange));
    internal static PlacedRoomEnemyPopulationDefinition MiniKraid { get; } =
        new(EnemyBuilders.Sova(new(448, 32)), EnemyBuilders.Sova(new(512, 448)), EnemyBuilders.Sova(new(800, 384)), EnemyBuilders.Gripper(new(848, 160)), EnemyBuilders.Tatori(new(512, 624), Direction: EnemyVerticalDirection.Down), EnemyBuilders.Tatori(new(944, 112)), EnemyBuilders.Tatori(new(1008, 368)), EnemyBuilders.Tatori(new(1072, 608), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Tatori(new(1280, 112)), EnemyBuilders.Tatori(new(1360, 320)), EnemyBuilders.Tatori(new(1536, 48)), EnemyBuilders.Tatori(new(1536, 400)), EnemyBuilders.Tatori(new(1600, 624), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Tatori(new(1920, 48)), EnemyBuilders.Tatori(new(1984, 336)), EnemyBuilders.Tatori(new(2240, 16)), EnemyBuilders.Tatori(new(2240, 416)), EnemyBuilders.Skree(new(3504, 320)), EnemyBuilders.Skree(new(3504, 624)), EnemyBuilders.Sciser(new(2656, 304), Variant: EnemyFacetPalette.RedOrange), EnemyBuilders.Sciser(new(2944, 736), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Sciser(new(3152, 736), Side: EnemyHorizontalOrientation.Right), EnemyBuilders.Sciser(new(3248, 144), Variant: EnemyFacetPalette.RedOrange), EnemyBuilders.Sciser(new(3472, 176)), EnemyBuilders.Sciser(new(3472, 352)), EnemyBuilders.Sciser(new(3472, 464), Variant: EnemyFacetPalette.RedOrange), EnemyBuilders.Sciser(new(3472, 576)), EnemyBuilders.Sciser(new(3488, 128), Variant: EnemyFacetPalette.RedOrange), EnemyBuilders.Sciser(new(3488, 736), Side: EnemyHorizontalOrientation.Right));
    internal static PlacedRoomEnemyPopulationDefinition SporeSpawn { get; } = new(EnemyBuilders.Waver(new(496, 176)), EnemyBuilders.Waver(new(608, 240)), EnemyBuilders.Waver(new(928, 240)), EnemyBuilders.Waver(new(1296, 80)), EnemyBuilders.Waver(new(1392, 336)));
    internal static PlacedRoomEnemyPopulationDefinition SkreeBoost { get; } = new(EnemyBuilders.Skree(new(496, 288)), EnemyBuilders.Skree(new(688, 464)), EnemyBuilders.Skree(new(2816, 288)), EnemyBuilders.Skree(new(2912, 432)));
    /// <summary>
    /// Static property initializers run in textual order, so this array must stay below every
    /// definition it names. If it were moved above any of them, it would capture null for those
    /// entries. It holds all 57 definitions declared above, each once and in declaration order. The
    /// element type is the shared base, so empty and placed states sit side by side. A definition
    /// added to the class stays out of this array until it is listed here as well.
    /// </summary>
    internal static RoomEnemyPopulationDefinition[] Lists { get; } = [BrinstarPreMap, GreenBrinstarMap, GreenBrinstarMissileRefill, SporeSpawnKihunters, EtecoonSuper, DachoraEnergyRefill, SporeSpawnFarming, HopperEnergyTank, BetaPowerBomb, WaterwayEnergyTank, ConstructionZoneWhenZebesAwake, BlueBrinstarEnergyTankWhenZebesAwake, NoobBridge, MorphBallWhenZebesAwake, WarehouseSave, MorphBallDefault, WarehouseZeela, RedTower, BlueBrinstarBoulders, BillyMays, BigPinkSaveRoom, BigPink, EtecoonSave, BelowSpazer, GreenBrinstarSave, Spazer, PinkBrinstarPowerBombs, RedTowerRefill, KraidRefill, VariaSuit, RedBrinstarSave, BlueBrinstarEnergyTankDefault, GreenBrinstarFirefleas, GreenBrinstarBeetoms, EtecoonEnergyTank, PinkBrinstarHoppers, WarehouseEnergyTank, WarehouseEntrance, WarehouseKihunter, GreenBrinstarMainShaft, SporeSpawnSuper, EarlySupers, RedBrinstarFirefleas, ConstructionZoneDefault, GreenHillZone, Dachora, Hellway, FirstMissile, Kraid, BrinstarReserveTank, XrayScope, AlphaPowerBomb, KraidEyeDoor, Caterpillar, MiniKraid, SporeSpawn, SkreeBoost];
}
