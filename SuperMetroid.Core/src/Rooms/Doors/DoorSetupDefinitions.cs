/*
 * Declares a fixed catalogue of named door setups. Each setup is a DoorSetup built from its own
 * property name, a list of screen scroll changes and, for some, a DoorRoomEvent. A scroll change
 * pairs a screen position, written as two numbers, with the RoomScrollState that screen gets:
 * Open, OpenAlignedToTop or Closed. Several setups share private arrays of changes. Static
 * initializers in one file run in textual order, so these shared arrays must stay declared above
 * the properties that read them, or those properties would be handed null. Setups that only raise
 * an event pass an empty change list.
 */
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

public static partial class DoorSetupDefinitions
{
    /// <summary>
    /// Change list passed by both GreenBrinstarMainShaftOpensScreens0x6And0x7 and
    /// RedTowerOpensScreens0x6And0x7. Both receive this one array instance, so editing an entry
    /// here alters both setups. As in every name in this class, the pair written 0x6 is the
    /// position new(0, 6).
    /// </summary>
    private static readonly ScreenScrollChange[] OpensScreens0x6And0x7 =
    [
        new(new(0, 6), RoomScrollState.Open),
        new(new(0, 7), RoomScrollState.Open),
    ];
    /// <summary>
    /// Shared by SporeSpawnSuperClosesScreen1x1OpensScreen1x0TopAligned and
    /// LowerNorfairFirefleaClosesScreen1x1OpensScreen1x0TopAligned. Their names give the closing
    /// first, but the two entries are the same.
    /// </summary>
    private static readonly ScreenScrollChange[] OpensScreen1x0TopAlignedClosesScreen1x1 =
    [
        new(new(1, 0), RoomScrollState.OpenAlignedToTop),
        new(new(1, 1), RoomScrollState.Closed),
    ];
    /// <summary>
    /// Shared by EastTunnelClosesScreen0x0OpensScreen0x1TopAligned and
    /// CrabHoleClosesScreen0x0OpensScreen0x1TopAligned. ConstructionZone uses the same two screens
    /// with (0, 0) set to Open, so it writes its own list instead of reusing this one.
    /// </summary>
    private static readonly ScreenScrollChange[] ClosesScreen0x0OpensScreen0x1TopAligned =
    [
        new(new(0, 0), RoomScrollState.Closed),
        new(new(0, 1), RoomScrollState.OpenAlignedToTop),
    ];
    /// <summary>
    /// The most widely shared close/open pair here: BatCave, RedKihunterShaft and PurpleShaft all
    /// pass this instance. Give a room its own array before changing any entry for that room alone.
    /// </summary>
    private static readonly ScreenScrollChange[] OpensScreen0x0TopAlignedClosesScreen0x1 =
    [
        new(new(0, 0), RoomScrollState.OpenAlignedToTop),
        new(new(0, 1), RoomScrollState.Closed),
    ];
    /// <summary>
    /// Referenced by four setups: HiJumpEnergyTank, OasisEndsElevatubeRide, ThePrecious and
    /// Statues. Oasis combines it with an event.
    /// </summary>
    private static readonly ScreenScrollChange[] OpensScreens0x0And0x1 =
    [
        new(new(0, 0), RoomScrollState.Open),
        new(new(0, 1), RoomScrollState.Open),
    ];

    /// <summary>
    /// A setup with a name, an empty change list and no event argument. Event-only setups further
    /// down use the same empty list, but they also supply an event.
    /// </summary>
    public static DoorSetup None { get; } = new(nameof(None), []);

    /// <summary>
    /// Event-only setup: no scroll changes, with DoorRoomEvent.StartsTreadmill given the Rightwards
    /// direction. WreckedShipEntranceStartsTreadmillLeftwards is the same shape with Leftwards.
    /// </summary>
    public static DoorSetup WreckedShipEntranceStartsTreadmillRightwards { get; } = new(
        nameof(WreckedShipEntranceStartsTreadmillRightwards),
        [],
        DoorRoomEvent.StartsTreadmill(WreckedShipTreadmillDirection.Rightwards)
    );

    /// <summary>
    /// Single-entry form: the collection expression holds one ScreenScrollChange. Its inner new(1,
    /// 1) is target-typed to the position parameter, so the numbers keep the order they have in the
    /// name.
    /// </summary>
    public static DoorSetup ParlorOpensScreen1x1 { get; } = new(nameof(ParlorOpensScreen1x1), [
        new(new(1, 1), RoomScrollState.Open)
    ]);

    public static DoorSetup ParlorOpensScreen0x0TopAligned { get; } = new(nameof(ParlorOpensScreen0x0TopAligned), [
        new(new(0, 0), RoomScrollState.OpenAlignedToTop)
    ]);

    public static DoorSetup LandingSiteOpensScreen1x2TopAligned { get; } = new(nameof(LandingSiteOpensScreen1x2TopAligned), [
        new(new(1, 2), RoomScrollState.OpenAlignedToTop)
    ]);

    /// <summary>
    /// A close and an open on screens that differ in both numbers, (4, 0) and (3, 1). The list has
    /// no screen in common between its entries.
    /// </summary>
    public static DoorSetup ParlorClosesScreen4x0OpensScreen3x1 { get; } = new(
        nameof(ParlorClosesScreen4x0OpensScreen3x1),
        [
            new(new(4, 0), RoomScrollState.Closed),
            new(new(3, 1), RoomScrollState.Open)
        ]
    );

    /// <summary>
    /// Four Closed entries that share the second number 1, with first numbers 2 through 5.
    /// BowlingAlleyClosesScreens0x1And1x1And2x1And3x1And4x1And5x1 repeats these and adds (0, 1) and
    /// (1, 1).
    /// </summary>
    public static DoorSetup BowlingAlleyClosesScreens2x1And3x1And4x1And5x1 { get; } = new(
        nameof(BowlingAlleyClosesScreens2x1And3x1And4x1And5x1),
        [
            new(new(2, 1), RoomScrollState.Closed),
            new(new(3, 1), RoomScrollState.Closed),
            new(new(4, 1), RoomScrollState.Closed),
            new(new(5, 1), RoomScrollState.Closed)
        ]
    );

    /// <summary>
    /// Eight Closed entries, the longest list in the class. (5, 1) is also in both other
    /// BowlingAlley setups. No screen appears twice within this list.
    /// </summary>
    public static DoorSetup BowlingAlleyClosesScreens2x0And3x0And4x0And5x0And5x1And0x2And1x2And5x2 { get; } = new(
        nameof(BowlingAlleyClosesScreens2x0And3x0And4x0And5x0And5x1And0x2And1x2And5x2),
        [
            new(new(2, 0), RoomScrollState.Closed),
            new(new(3, 0), RoomScrollState.Closed),
            new(new(4, 0), RoomScrollState.Closed),
            new(new(5, 0), RoomScrollState.Closed),
            new(new(5, 1), RoomScrollState.Closed),
            new(new(0, 2), RoomScrollState.Closed),
            new(new(1, 2), RoomScrollState.Closed),
            new(new(5, 2), RoomScrollState.Closed)
        ]
    );

    /// <summary>
    /// Two plain Open entries stacked on first number 1.
    /// </summary>
    public static DoorSetup CrateriaKihunterOpensScreens1x0And1x1 { get; } = new(
        nameof(CrateriaKihunterOpensScreens1x0And1x1),
        [
            new(new(1, 0), RoomScrollState.Open),
            new(new(1, 1), RoomScrollState.Open)
        ]
    );

    public static DoorSetup ClimbOpensScreen2x0TopAligned { get; } = new(nameof(ClimbOpensScreen2x0TopAligned), [
        new(new(2, 0), RoomScrollState.OpenAlignedToTop)
    ]);

    public static DoorSetup ClimbOpensScreen2x7TopAligned { get; } = new(nameof(ClimbOpensScreen2x7TopAligned), [
        new(new(2, 7), RoomScrollState.OpenAlignedToTop)
    ]);

    public static DoorSetup GauntletEnergyTankOpensScreen4x0TopAligned { get; } = new(nameof(GauntletEnergyTankOpensScreen4x0TopAligned), [
        new(new(4, 0), RoomScrollState.OpenAlignedToTop)
    ]);

    public static DoorSetup CaterpillarOpensScreen0x2 { get; } = new(nameof(CaterpillarOpensScreen0x2), [
        new(new(0, 2), RoomScrollState.Open)
    ]);

    public static DoorSetup GreenPiratesShaftOpensScreen0x3 { get; } = new(nameof(GreenPiratesShaftOpensScreen0x3), [
        new(new(0, 3), RoomScrollState.Open)
    ]);

    /// <summary>
    /// Reuses the shared OpensScreens0x6And0x7 array instead of an inline list.
    /// RedTowerOpensScreens0x6And0x7 does the same.
    /// </summary>
    public static DoorSetup GreenBrinstarMainShaftOpensScreens0x6And0x7 { get; } = new(
        nameof(GreenBrinstarMainShaftOpensScreens0x6And0x7),
        OpensScreens0x6And0x7
    );

    /// <summary>
    /// Both entries use OpenAlignedToTop. PinkBrinstarPowerBombsOpensScreens0x1And1x1 lists the
    /// same two screens with plain Open, which is why the two setups keep separate lists.
    /// </summary>
    public static DoorSetup EtecoonEnergyTankOpensScreens0x1And1x1TopAligned { get; } = new(
        nameof(EtecoonEnergyTankOpensScreens0x1And1x1TopAligned),
        [
            new(new(0, 1), RoomScrollState.OpenAlignedToTop),
            new(new(1, 1), RoomScrollState.OpenAlignedToTop)
        ]
    );

    /// <summary>
    /// Inline single-entry list in argument position, the same data shape as the single-entry
    /// setups written with the bracket on the name line.
    /// </summary>
    public static DoorSetup GreenBrinstarMainShaftOpensScreen1x7TopAligned { get; } = new(
        nameof(GreenBrinstarMainShaftOpensScreen1x7TopAligned),
        [new(new(1, 7), RoomScrollState.OpenAlignedToTop)]
    );

    public static DoorSetup PinkBrinstarPowerBombsOpensScreens0x1And1x1 { get; } = new(
        nameof(PinkBrinstarPowerBombsOpensScreens0x1And1x1),
        [
            new(new(0, 1), RoomScrollState.Open),
            new(new(1, 1), RoomScrollState.Open)
        ]
    );

    /// <summary>
    /// One Closed and one Open entry on the row of second number 0, at neighbouring first numbers 0
    /// and 1.
    /// </summary>
    public static DoorSetup WarehouseEntranceClosesScreen0x0OpensScreen1x0 { get; } = new(
        nameof(WarehouseEntranceClosesScreen0x0OpensScreen1x0),
        [
            new(new(0, 0), RoomScrollState.Closed),
            new(new(1, 0), RoomScrollState.Open)
        ]
    );

    public static DoorSetup DachoraOpensScreen4x1 { get; } = new(nameof(DachoraOpensScreen4x1), [
        new(new(4, 1), RoomScrollState.Open)
    ]);

    /// <summary>
    /// Two neighbouring screens on second number 5: (3, 5) Closed and (4, 5) OpenAlignedToTop.
    /// </summary>
    public static DoorSetup BigPinkClosesScreen3x5OpensScreen4x5TopAligned { get; } = new(
        nameof(BigPinkClosesScreen3x5OpensScreen4x5TopAligned),
        [
            new(new(3, 5), RoomScrollState.Closed),
            new(new(4, 5), RoomScrollState.OpenAlignedToTop)
        ]
    );

    public static DoorSetup DachoraClosesScreen4x0 { get; } = new(nameof(DachoraClosesScreen4x0), [
        new(new(4, 0), RoomScrollState.Closed)
    ]);

    /// <summary>
    /// Three plain Open entries: (2, 6), (1, 7) and (2, 7).
    /// </summary>
    public static DoorSetup BigPinkOpensScreens2x6And1x7And2x7 { get; } = new(
        nameof(BigPinkOpensScreens2x6And1x7And2x7),
        [
            new(new(2, 6), RoomScrollState.Open),
            new(new(1, 7), RoomScrollState.Open),
            new(new(2, 7), RoomScrollState.Open)
        ]
    );

    public static DoorSetup BlueBrinstarEnergyTankOpensScreen2x0TopAligned { get; } = new(
        nameof(BlueBrinstarEnergyTankOpensScreen2x0TopAligned),
        [new(new(2, 0), RoomScrollState.OpenAlignedToTop)]
    );

    public static DoorSetup KraidEyeDoorOpensScreen0x0 { get; } = new(nameof(KraidEyeDoorOpensScreen0x0), [
        new(new(0, 0), RoomScrollState.Open)
    ]);

    /// <summary>
    /// Second user of the shared OpensScreens0x6And0x7 array.
    /// </summary>
    public static DoorSetup RedTowerOpensScreens0x6And0x7 { get; } = new(
        nameof(RedTowerOpensScreens0x6And0x7),
        OpensScreens0x6And0x7
    );

    /// <summary>
    /// The list puts (1, 0) OpenAlignedToTop before (2, 0) Closed, which is the reverse of the
    /// order in the name.
    /// </summary>
    public static DoorSetup RedFishClosesScreen2x0OpensScreen1x0TopAligned { get; } = new(
        nameof(RedFishClosesScreen2x0OpensScreen1x0TopAligned),
        [
            new(new(1, 0), RoomScrollState.OpenAlignedToTop),
            new(new(2, 0), RoomScrollState.Closed)
        ]
    );

    /// <summary>
    /// Passes the shared OpensScreen1x0TopAlignedClosesScreen1x1 array.
    /// </summary>
    public static DoorSetup SporeSpawnSuperClosesScreen1x1OpensScreen1x0TopAligned { get; } = new(
        nameof(SporeSpawnSuperClosesScreen1x1OpensScreen1x0TopAligned),
        OpensScreen1x0TopAlignedClosesScreen1x1
    );

    /// <summary>
    /// Passes the shared ClosesScreen0x0OpensScreen0x1TopAligned array.
    /// </summary>
    public static DoorSetup EastTunnelClosesScreen0x0OpensScreen0x1TopAligned { get; } = new(
        nameof(EastTunnelClosesScreen0x0OpensScreen0x1TopAligned),
        ClosesScreen0x0OpensScreen0x1TopAligned
    );

    /// <summary>
    /// Two OpenAlignedToTop entries at first numbers 2 and 3, both with second number 0.
    /// </summary>
    public static DoorSetup WarehouseKihunterOpensScreens2x0And3x0TopAligned { get; } = new(
        nameof(WarehouseKihunterOpensScreens2x0And3x0TopAligned),
        [
            new(new(2, 0), RoomScrollState.OpenAlignedToTop),
            new(new(3, 0), RoomScrollState.OpenAlignedToTop)
        ]
    );

    public static DoorSetup BelowSpazerOpensScreens0x0And1x0 { get; } = new(
        nameof(BelowSpazerOpensScreens0x0And1x0),
        [
            new(new(0, 0), RoomScrollState.Open),
            new(new(1, 0), RoomScrollState.Open)
        ]
    );

    public static DoorSetup BigPinkOpensScreen1x0 { get; } = new(nameof(BigPinkOpensScreen1x0), [
        new(new(1, 0), RoomScrollState.Open)
    ]);

    public static DoorSetup CaterpillarOpensScreens0x5And0x6 { get; } = new(
        nameof(CaterpillarOpensScreens0x5And0x6),
        [
            new(new(0, 5), RoomScrollState.Open),
            new(new(0, 6), RoomScrollState.Open)
        ]
    );

    /// <summary>
    /// Same screens as ClosesScreen0x0OpensScreen0x1TopAligned, but (0, 0) is Open instead of
    /// Closed, so it is written inline.
    /// </summary>
    public static DoorSetup ConstructionZoneOpensScreen0x0OpensScreen0x1TopAligned { get; } = new(
        nameof(ConstructionZoneOpensScreen0x0OpensScreen0x1TopAligned),
        [
            new(new(0, 0), RoomScrollState.Open),
            new(new(0, 1), RoomScrollState.OpenAlignedToTop)
        ]
    );

    /// <summary>
    /// A single plain Open entry at (0, 2). The BelowTheRoom part of the name adds nothing to the
    /// data, which has the same shape as CaterpillarOpensScreen0x2.
    /// </summary>
    public static DoorSetup GreenBrinstarElevatorOpensScreen0x2BelowTheRoom { get; } = new(
        nameof(GreenBrinstarElevatorOpensScreen0x2BelowTheRoom),
        [new(new(0, 2), RoomScrollState.Open)]
    );

    /// <summary>
    /// Five entries on first numbers 0 to 2: two Closed with second number 1, then three
    /// OpenAlignedToTop with second number 2.
    /// </summary>
    public static DoorSetup AcidStatueClosesScreens0x1And1x1OpensScreens0x2And1x2And2x2TopAligned { get; } = new(
        nameof(AcidStatueClosesScreens0x1And1x1OpensScreens0x2And1x2And2x2TopAligned),
        [
            new(new(0, 1), RoomScrollState.Closed),
            new(new(1, 1), RoomScrollState.Closed),
            new(new(0, 2), RoomScrollState.OpenAlignedToTop),
            new(new(1, 2), RoomScrollState.OpenAlignedToTop),
            new(new(2, 2), RoomScrollState.OpenAlignedToTop)
        ]
    );

    /// <summary>
    /// Five entries that use all three states. The list runs by first number 1 to 4 on second
    /// number 0 and puts the Closed (1, 1) last, which differs from the order in the name.
    /// </summary>
    public static DoorSetup LowerNorfairSpringBallMazeClosesScreen1x1OpensScreen4x0OpensScreens1x0And2x0And3x0TopAligned { get; } = new(
        nameof(LowerNorfairSpringBallMazeClosesScreen1x1OpensScreen4x0OpensScreens1x0And2x0And3x0TopAligned),
        [
            new(new(1, 0), RoomScrollState.OpenAlignedToTop),
            new(new(2, 0), RoomScrollState.OpenAlignedToTop),
            new(new(3, 0), RoomScrollState.OpenAlignedToTop),
            new(new(4, 0), RoomScrollState.Open),
            new(new(1, 1), RoomScrollState.Closed)
        ]
    );

    /// <summary>
    /// Two OpenAlignedToTop entries at (0, 0) and (1, 0).
    /// </summary>
    public static DoorSetup CrocomireOpensScreens0x0And1x0TopAligned { get; } = new(
        nameof(CrocomireOpensScreens0x0And1x0TopAligned),
        [
            new(new(0, 0), RoomScrollState.OpenAlignedToTop),
            new(new(1, 0), RoomScrollState.OpenAlignedToTop)
        ]
    );

    /// <summary>
    /// First of three setups that pass OpensScreen0x0TopAlignedClosesScreen0x1.
    /// </summary>
    public static DoorSetup BatCaveClosesScreen0x1OpensScreen0x0TopAligned { get; } = new(
        nameof(BatCaveClosesScreen0x1OpensScreen0x0TopAligned),
        OpensScreen0x0TopAlignedClosesScreen0x1
    );

    public static DoorSetup IceBeamGateOpensScreen3x1 { get; } = new(nameof(IceBeamGateOpensScreen3x1), [
        new(new(3, 1), RoomScrollState.Open)
    ]);

    /// <summary>
    /// First of four setups that pass OpensScreens0x0And0x1.
    /// </summary>
    public static DoorSetup HiJumpEnergyTankOpensScreens0x0And0x1 { get; } = new(
        nameof(HiJumpEnergyTankOpensScreens0x0And0x1),
        OpensScreens0x0And0x1
    );

    /// <summary>
    /// (0, 2) and (1, 2) are OpenAlignedToTop and (2, 2) is Closed, all with second number 2.
    /// </summary>
    public static DoorSetup VolcanoClosesScreen2x2OpensScreens0x2And1x2TopAligned { get; } = new(
        nameof(VolcanoClosesScreen2x2OpensScreens0x2And1x2TopAligned),
        [
            new(new(0, 2), RoomScrollState.OpenAlignedToTop),
            new(new(1, 2), RoomScrollState.OpenAlignedToTop),
            new(new(2, 2), RoomScrollState.Closed)
        ]
    );

    /// <summary>
    /// (0, 1) Closed and (1, 1) OpenAlignedToTop. This is the mirror of
    /// KronicBoostClosesScreen1x1OpensScreen0x1TopAligned, which swaps the states.
    /// </summary>
    public static DoorSetup IceBeamSnakeClosesScreen0x1OpensScreen1x1TopAligned { get; } = new(
        nameof(IceBeamSnakeClosesScreen0x1OpensScreen1x1TopAligned),
        [
            new(new(0, 1), RoomScrollState.Closed),
            new(new(1, 1), RoomScrollState.OpenAlignedToTop)
        ]
    );

    public static DoorSetup WastelandOpensScreen1x1 { get; } = new(nameof(WastelandOpensScreen1x1), [
        new(new(1, 1), RoomScrollState.Open)
    ]);

    /// <summary>
    /// The same shape as ClosesScreen0x0OpensScreen0x1TopAligned, shifted down one in the second
    /// number.
    /// </summary>
    public static DoorSetup FastPillarsSetupClosesScreen0x1OpensScreen0x2TopAligned { get; } = new(
        nameof(FastPillarsSetupClosesScreen0x1OpensScreen0x2TopAligned),
        [
            new(new(0, 1), RoomScrollState.Closed),
            new(new(0, 2), RoomScrollState.OpenAlignedToTop)
        ]
    );

    /// <summary>
    /// Second user of OpensScreen0x0TopAlignedClosesScreen0x1.
    /// </summary>
    public static DoorSetup RedKihunterShaftClosesScreen0x1OpensScreen0x0TopAligned { get; } = new(
        nameof(RedKihunterShaftClosesScreen0x1OpensScreen0x0TopAligned),
        OpensScreen0x0TopAlignedClosesScreen0x1
    );

    /// <summary>
    /// Shares its array with SporeSpawnSuper. The other LowerNorfairFireflea setup below also opens
    /// (0, 0), so the two are kept apart.
    /// </summary>
    public static DoorSetup LowerNorfairFirefleaClosesScreen1x1OpensScreen1x0TopAligned { get; } = new(
        nameof(LowerNorfairFirefleaClosesScreen1x1OpensScreen1x0TopAligned),
        OpensScreen1x0TopAlignedClosesScreen1x1
    );

    /// <summary>
    /// Covers all four positions with both numbers in 0..1: (0, 0) is OpenAlignedToTop and the
    /// other three are Closed.
    /// </summary>
    public static DoorSetup GoldenTorizoClosesScreens1x0And0x1And1x1OpensScreen0x0TopAligned { get; } = new(
        nameof(GoldenTorizoClosesScreens1x0And0x1And1x1OpensScreen0x0TopAligned),
        [
            new(new(0, 0), RoomScrollState.OpenAlignedToTop),
            new(new(1, 0), RoomScrollState.Closed),
            new(new(0, 1), RoomScrollState.Closed),
            new(new(1, 1), RoomScrollState.Closed)
        ]
    );

    public static DoorSetup WorstRoomInTheGameOpensScreen0x0 { get; } = new(nameof(WorstRoomInTheGameOpensScreen0x0), [
        new(new(0, 0), RoomScrollState.Open)
    ]);

    /// <summary>
    /// OpenAlignedToTop on (0, 0) and (1, 0), Closed on (1, 1). This extends the shared
    /// OpensScreen1x0TopAlignedClosesScreen1x1 list by one more opened screen.
    /// </summary>
    public static DoorSetup LowerNorfairFirefleaClosesScreen1x1OpensScreens0x0And1x0TopAligned { get; } = new(
        nameof(LowerNorfairFirefleaClosesScreen1x1OpensScreens0x0And1x0TopAligned),
        [
            new(new(0, 0), RoomScrollState.OpenAlignedToTop),
            new(new(1, 0), RoomScrollState.OpenAlignedToTop),
            new(new(1, 1), RoomScrollState.Closed)
        ]
    );

    public static DoorSetup GreenBubblesMissilesOpensScreen0x0TopAligned { get; } = new(
        nameof(GreenBubblesMissilesOpensScreen0x0TopAligned),
        [new(new(0, 0), RoomScrollState.OpenAlignedToTop)]
    );

    /// <summary>
    /// Third user of OpensScreen0x0TopAlignedClosesScreen0x1.
    /// </summary>
    public static DoorSetup PurpleShaftClosesScreen0x1OpensScreen0x0TopAligned { get; } = new(
        nameof(PurpleShaftClosesScreen0x1OpensScreen0x0TopAligned),
        OpensScreen0x0TopAlignedClosesScreen0x1
    );

    public static DoorSetup IceBeamGateOpensScreen3x3TopAligned { get; } = new(nameof(IceBeamGateOpensScreen3x3TopAligned), [
        new(new(3, 3), RoomScrollState.OpenAlignedToTop)
    ]);

    public static DoorSetup KronicBoostClosesScreen1x1OpensScreen0x1TopAligned { get; } = new(
        nameof(KronicBoostClosesScreen1x1OpensScreen0x1TopAligned),
        [
            new(new(0, 1), RoomScrollState.OpenAlignedToTop),
            new(new(1, 1), RoomScrollState.Closed)
        ]
    );

    public static DoorSetup MickeyMouseClosesScreen2x3 { get; } = new(nameof(MickeyMouseClosesScreen2x3), [
        new(new(2, 3), RoomScrollState.Closed)
    ]);

    /// <summary>
    /// Leftwards counterpart of WreckedShipEntranceStartsTreadmillRightwards: an empty change list,
    /// with only the direction passed to StartsTreadmill differing.
    /// </summary>
    public static DoorSetup WreckedShipEntranceStartsTreadmillLeftwards { get; } = new(
        nameof(WreckedShipEntranceStartsTreadmillLeftwards),
        [],
        DoorRoomEvent.StartsTreadmill(WreckedShipTreadmillDirection.Leftwards)
    );

    public static DoorSetup SpongeBathOpensScreen1x0TopAligned { get; } = new(nameof(SpongeBathOpensScreen1x0TopAligned), [
        new(new(1, 0), RoomScrollState.OpenAlignedToTop)
    ]);

    public static DoorSetup ElectricDeathOpensScreen0x0 { get; } = new(nameof(ElectricDeathOpensScreen0x0), [
        new(new(0, 0), RoomScrollState.Open)
    ]);

    /// <summary>
    /// (3, 0) Closed beside (4, 0) OpenAlignedToTop.
    /// </summary>
    public static DoorSetup BasementClosesScreen3x0OpensScreen4x0TopAligned { get; } = new(
        nameof(BasementClosesScreen3x0OpensScreen4x0TopAligned),
        [
            new(new(3, 0), RoomScrollState.Closed),
            new(new(4, 0), RoomScrollState.OpenAlignedToTop)
        ]
    );

    public static DoorSetup WreckedShipMainShaftOpensScreen5x6TopAligned { get; } = new(
        nameof(WreckedShipMainShaftOpensScreen5x6TopAligned),
        [new(new(5, 6), RoomScrollState.OpenAlignedToTop)]
    );

    /// <summary>
    /// Plain Open entries stacked at (4, 6) and (4, 7).
    /// WreckedShipMainShaftOpensScreen5x6TopAligned touches the neighbouring (5, 6).
    /// </summary>
    public static DoorSetup WreckedShipMainShaftOpensScreens4x6And4x7 { get; } = new(
        nameof(WreckedShipMainShaftOpensScreens4x6And4x7),
        [
            new(new(4, 6), RoomScrollState.Open),
            new(new(4, 7), RoomScrollState.Open)
        ]
    );

    /// <summary>
    /// Six Closed entries, first numbers 0 through 5 on second number 1. This is a superset of
    /// BowlingAlleyClosesScreens2x1And3x1And4x1And5x1.
    /// </summary>
    public static DoorSetup BowlingAlleyClosesScreens0x1And1x1And2x1And3x1And4x1And5x1 { get; } = new(
        nameof(BowlingAlleyClosesScreens0x1And1x1And2x1And3x1And4x1And5x1),
        [
            new(new(0, 1), RoomScrollState.Closed),
            new(new(1, 1), RoomScrollState.Closed),
            new(new(2, 1), RoomScrollState.Closed),
            new(new(3, 1), RoomScrollState.Closed),
            new(new(4, 1), RoomScrollState.Closed),
            new(new(5, 1), RoomScrollState.Closed)
        ]
    );

    /// <summary>
    /// StartsElevatubeRide takes an ElevatubeEntry; this setup passes FromSouth, and the next setup
    /// passes FromNorth. The change list is empty.
    /// </summary>
    public static DoorSetup ToiletStartsElevatubeRideFromSouth { get; } = new(
        nameof(ToiletStartsElevatubeRideFromSouth),
        [],
        DoorRoomEvent.StartsElevatubeRide(ElevatubeEntry.FromSouth)
    );

    public static DoorSetup ToiletStartsElevatubeRideFromNorth { get; } = new(
        nameof(ToiletStartsElevatubeRideFromNorth),
        [],
        DoorRoomEvent.StartsElevatubeRide(ElevatubeEntry.FromNorth)
    );

    /// <summary>
    /// EndsElevatubeRide is passed as a member, with no argument, unlike StartsElevatubeRide. It
    /// also appears on OasisEndsElevatubeRideOpensScreens0x0And0x1.
    /// </summary>
    public static DoorSetup PlasmaSparkEndsElevatubeRide { get; } = new(
        nameof(PlasmaSparkEndsElevatubeRide),
        [],
        DoorRoomEvent.EndsElevatubeRide
    );

    /// <summary>
    /// The only setup here with both a non-empty change list and an event. It uses the shared
    /// OpensScreens0x0And0x1 list together with EndsElevatubeRide.
    /// </summary>
    public static DoorSetup OasisEndsElevatubeRideOpensScreens0x0And0x1 { get; } = new(
        nameof(OasisEndsElevatubeRideOpensScreens0x0And0x1),
        OpensScreens0x0And0x1,
        DoorRoomEvent.EndsElevatubeRide
    );

    public static DoorSetup HalfieClimbClosesScreen0x2OpensScreen1x2TopAligned { get; } = new(
        nameof(HalfieClimbClosesScreen0x2OpensScreen1x2TopAligned),
        [
            new(new(0, 2), RoomScrollState.Closed),
            new(new(1, 2), RoomScrollState.OpenAlignedToTop)
        ]
    );

    public static DoorSetup CrabHoleClosesScreen0x0OpensScreen0x1TopAligned { get; } = new(
        nameof(CrabHoleClosesScreen0x0OpensScreen0x1TopAligned),
        ClosesScreen0x0OpensScreen0x1TopAligned
    );

    public static DoorSetup CaterpillarClosesScreen0x3OpensScreen1x3TopAligned { get; } = new(
        nameof(CaterpillarClosesScreen0x3OpensScreen1x3TopAligned),
        [
            new(new(0, 3), RoomScrollState.Closed),
            new(new(1, 3), RoomScrollState.OpenAlignedToTop)
        ]
    );

    /// <summary>
    /// Three entries on first number 0. The OpenAlignedToTop (0, 1) sits between the Closed (0, 0)
    /// and (0, 2), and it is listed after them.
    /// </summary>
    public static DoorSetup GlassTunnelClosesScreens0x0And0x2OpensScreen0x1TopAligned { get; } = new(
        nameof(GlassTunnelClosesScreens0x0And0x2OpensScreen0x1TopAligned),
        [
            new(new(0, 0), RoomScrollState.Closed),
            new(new(0, 2), RoomScrollState.Closed),
            new(new(0, 1), RoomScrollState.OpenAlignedToTop)
        ]
    );

    public static DoorSetup BotwoonOpensScreen1x0TopAligned { get; } = new(nameof(BotwoonOpensScreen1x0TopAligned), [
        new(new(1, 0), RoomScrollState.OpenAlignedToTop)
    ]);

    public static DoorSetup CrabShaftOpensScreen0x3TopAligned { get; } = new(nameof(CrabShaftOpensScreen0x3TopAligned), [
        new(new(0, 3), RoomScrollState.OpenAlignedToTop)
    ]);

    /// <summary>
    /// Its single Closed (0, 2) also appears in PantsClosesScreens0x2And1x3 and
    /// EastPantsClosesScreen0x2OpensScreen0x1TopAligned. Each of these writes its own list.
    /// </summary>
    public static DoorSetup PantsClosesScreen0x2 { get; } = new(nameof(PantsClosesScreen0x2), [
        new(new(0, 2), RoomScrollState.Closed)
    ]);

    /// <summary>
    /// Adds a Closed (1, 3) to the Closed (0, 2) of PantsClosesScreen0x2.
    /// </summary>
    public static DoorSetup PantsClosesScreens0x2And1x3 { get; } = new(
        nameof(PantsClosesScreens0x2And1x3),
        [
            new(new(0, 2), RoomScrollState.Closed),
            new(new(1, 3), RoomScrollState.Closed)
        ]
    );

    /// <summary>
    /// Closes (0, 2) like the Pants setups and also sets (0, 1) to OpenAlignedToTop. The open entry
    /// is listed first.
    /// </summary>
    public static DoorSetup EastPantsClosesScreen0x2OpensScreen0x1TopAligned { get; } = new(
        nameof(EastPantsClosesScreen0x2OpensScreen0x1TopAligned),
        [
            new(new(0, 1), RoomScrollState.OpenAlignedToTop),
            new(new(0, 2), RoomScrollState.Closed)
        ]
    );

    /// <summary>
    /// ThePrecious and the next setup, Statues, both pass the shared OpensScreens0x0And0x1 array.
    /// </summary>
    public static DoorSetup ThePreciousOpensScreens0x0And0x1 { get; } = new(
        nameof(ThePreciousOpensScreens0x0And0x1),
        OpensScreens0x0And0x1
    );

    public static DoorSetup StatuesOpensScreens0x0And0x1 { get; } = new(
        nameof(StatuesOpensScreens0x0And0x1),
        OpensScreens0x0And0x1
    );

    /// <summary>
    /// Uses the largest second number in the class: (0, 8) OpenAlignedToTop and (1, 8) Closed.
    /// </summary>
    public static DoorSetup ClimbClosesScreen1x8OpensScreen0x8TopAligned { get; } = new(
        nameof(ClimbClosesScreen1x8OpensScreen0x8TopAligned),
        [
            new(new(0, 8), RoomScrollState.OpenAlignedToTop),
            new(new(1, 8), RoomScrollState.Closed)
        ]
    );

    /// <summary>
    /// Event-only setup that passes DoorRoomEvent.ShowsTurningFloor with no argument and has an
    /// empty change list.
    /// </summary>
    public static DoorSetup CeresElevatorShowsTurningFloor { get; } = new(
        nameof(CeresElevatorShowsTurningFloor),
        [],
        DoorRoomEvent.ShowsTurningFloor
    );

    /// <summary>
    /// Passes the argument-free EndsTurningFloor, the event paired with ShowsTurningFloor on
    /// CeresElevatorShowsTurningFloor. It also has an empty change list.
    /// </summary>
    public static DoorSetup FallingTileEndsTurningFloor { get; } = new(
        nameof(FallingTileEndsTurningFloor),
        [],
        DoorRoomEvent.EndsTurningFloor
    );
}
