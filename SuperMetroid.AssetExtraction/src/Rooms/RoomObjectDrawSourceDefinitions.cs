/*
 * Maps draw-state keys from SuperMetroid.Core to fixed SnesAddress values, and also exposes a few
 * lone addresses as readonly fields. Every address uses the bank byte 0x84 with a decimal offset.
 * Each table is a static get-only IReadOnlyDictionary built once by its initializer, so turning a
 * state into an address is a key lookup with no call order to follow. __StateRegister is separate
 * and reads no table: it gives an IStateGraphRegistry the class name, then each table's key type
 * with a Map to SnesAddress, plus an Enum entry where the key is an enum. Several names share one
 * offset, so an edit at such an offset reaches every name that points to it.
 */
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Bosses.Draygon;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class RoomObjectDrawSourceDefinitions
{
    /// <summary>
    /// Every SnesAddress in this class is built from this one bank byte, and only the offsets vary.
    /// The offsets are written in decimal, so 42183 is 0xA4C7 in hex. Changing this constant moves
    /// every table and field at once.
    /// </summary>
    private const byte Bank = 0x84;

    /// <summary>
    /// Describes this class to the registry: first its name, then each key type used by the tables
    /// below, each paired with SnesAddress. It touches none of the tables, so it does not depend on
    /// whether they have been built yet. A table added with a new key type gets no entry here until
    /// a matching line is added.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false for this type, the method leaves at once and registers nothing,
        // neither the name nor any key type.
        if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawSourceDefinitions)))
        {
            return;
        }

        // The name is the type's full name written out as a string, so renaming or moving the
        // class leaves this string unchanged.
        __registry.Name(typeof(global::SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawSourceDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawSourceDefinitions"));
        // BombBlockRestoreDraw gets only a Map and no Enum call, because its keys are built with
        // new and an argument, which an enum cannot be. ContactCrumbleRestoreDraw below is handled
        // the same way.
        __registry.Map<global::SuperMetroid.Core.Rooms.LevelData.BombBlockRestoreDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        // From here each enum key type follows the same pair: Enum with its full name and false,
        // then Map to SnesAddress.
        __registry.Enum<global::SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.ChozoStatueDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.ChozoStatueDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.RoomObjects.ChozoStatueDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Map<global::SuperMetroid.Core.Rooms.RoomObjects.ContactCrumbleRestoreDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaMutation>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaMutation"), false);
        __registry.Map<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaMutation, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Bosses.Draygon.DraygonCannonDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonCannonDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Bosses.Draygon.DraygonCannonDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.EscapeAnimalDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.EscapeAnimalDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.RoomObjects.EscapeAnimalDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        // BlockBreakupStage is registered once, although two tables, KraidCrumble and
        // TourianAccessCrumble, both use it as their key.
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupStage>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupStage"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupStage, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.KraidRoomDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.KraidRoomDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.RoomObjects.KraidRoomDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.NoobTubeDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectBombedRevealDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectBombedRevealDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectBombedRevealDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.StationDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.RoomObjects.StationDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianAccessDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianAccessDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Areas.Tourian.TourianAccessDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.CollectibleDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectibleDraw"), false);
        __registry.Map<global::SuperMetroid.Core.Rooms.RoomObjects.CollectibleDraw, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
    }

    /// <summary>
    /// Unlike every other member, this is a bare int rather than a SnesAddress, and no code in this
    /// class adds it to any address.
    /// </summary>
    internal const int EyeDoorRightOffset = 88;

    /// <summary>
    /// The keys are new instances. A lookup made with another new
    /// BombBlockRestoreDraw(BlockArrangement.Horizontal) finds 42183 only if that type's equality
    /// compares the arrangement and not the reference. The entries are 8 bytes apart in Horizontal,
    /// Vertical, Square order, the same order and step as ShotBlockRestore and
    /// ContactCrumbleRestore. Because the initializer uses the indexer form, a repeated key would
    /// overwrite the earlier value instead of throwing.
    /// </summary>
    internal static IReadOnlyDictionary<BombBlockRestoreDraw, SnesAddress> BombBlockRestore { get; } =
        new Dictionary<BombBlockRestoreDraw, SnesAddress>
        {
            [new BombBlockRestoreDraw(BlockArrangement.Horizontal)] = new SnesAddress(Bank, 42183),
            [new BombBlockRestoreDraw(BlockArrangement.Vertical)] = new SnesAddress(Bank, 42191),
            [new BombBlockRestoreDraw(BlockArrangement.Square)] = new SnesAddress(Bank, 42199),
        };

    /// <summary>
    /// The two hand states are 38 bytes apart, at 39031 and 39069. A key missing from this or any
    /// table throws KeyNotFoundException through the indexer, while TryGetValue returns false.
    /// </summary>
    internal static IReadOnlyDictionary<BombTorizoHandDraw, SnesAddress> BombTorizoHand { get; } =
        new Dictionary<BombTorizoHandDraw, SnesAddress>
        {
            [BombTorizoHandDraw.Eroding] = new SnesAddress(Bank, 39031),
            [BombTorizoHandDraw.Eroded] = new SnesAddress(Bank, 39069),
        };

    /// <summary>
    /// Only Clear is mapped, so any other BotwoonWallDraw value has no address in this table.
    /// </summary>
    internal static IReadOnlyDictionary<BotwoonWallDraw, SnesAddress> BotwoonWall { get; } =
        new Dictionary<BotwoonWallDraw, SnesAddress>
        {
            [BotwoonWallDraw.Clear] = new SnesAddress(Bank, 37647),
        };

    /// <summary>
    /// The two slope accesses are 74-byte lists of their five runs, back to back. The cleared hand
    /// uses 41653, the same offset as Collectible's Item25Missile, so both names lead to one
    /// instruction list.
    /// </summary>
    internal static IReadOnlyDictionary<ChozoStatueDraw, SnesAddress> ChozoStatue { get; } =
        new Dictionary<ChozoStatueDraw, SnesAddress>
        {
            [ChozoStatueDraw.ClearSlopeAccess] = new SnesAddress(Bank, 40133),
            [ChozoStatueDraw.BlockSlopeAccess] = new SnesAddress(Bank, 40207),
            [ChozoStatueDraw.LowerNorfairClearedHand] = new SnesAddress(Bank, 41653),
        };

    /// <summary>
    /// Same shape as BombBlockRestore: 42145, 42153 and 42161, 8 bytes apart. It starts 6 bytes
    /// after CrumbleSingle (42139), and BombBlockRestore begins 22 bytes past its last entry, at
    /// 42183.
    /// </summary>
    internal static IReadOnlyDictionary<ContactCrumbleRestoreDraw, SnesAddress> ContactCrumbleRestore { get; } =
        new Dictionary<ContactCrumbleRestoreDraw, SnesAddress>
        {
            [new ContactCrumbleRestoreDraw(BlockArrangement.Horizontal)] = new SnesAddress(Bank, 42145),
            [new ContactCrumbleRestoreDraw(BlockArrangement.Vertical)] = new SnesAddress(Bank, 42153),
            [new ContactCrumbleRestoreDraw(BlockArrangement.Square)] = new SnesAddress(Bank, 42161),
        };

    /// <summary>
    /// ClearBridge lies 24 bytes below CrumbleBridgeBlock. CrumbleBridgeBlock, ClearBridgeBlock and
    /// ClearInvisibleWall then step by 6, and CreateInvisibleWall sits 60 bytes past
    /// ClearInvisibleWall.
    /// </summary>
    internal static IReadOnlyDictionary<CrocomireArenaMutation, SnesAddress> CrocomireArena { get; } =
        new Dictionary<CrocomireArenaMutation, SnesAddress>
        {
            [CrocomireArenaMutation.ClearBridge] = new SnesAddress(Bank, 39771),
            [CrocomireArenaMutation.CrumbleBridgeBlock] = new SnesAddress(Bank, 39795),
            [CrocomireArenaMutation.ClearBridgeBlock] = new SnesAddress(Bank, 39801),
            [CrocomireArenaMutation.ClearInvisibleWall] = new SnesAddress(Bank, 39807),
            [CrocomireArenaMutation.CreateInvisibleWall] = new SnesAddress(Bank, 39867),
        };

    /// <summary>
    /// The six column states, open to closed, step by 14, from 42263 up to 42333. The trigger run
    /// from 42455 alternates steps of 12 and 8 (42455, 42467, 42475, 42487 …), a left and a right
    /// trigger for each colour; the yellow right trigger sits last, at 42527.
    /// </summary>
    internal static IReadOnlyDictionary<DownwardGateDraw, SnesAddress> DownwardGate { get; } =
        new Dictionary<DownwardGateDraw, SnesAddress>
        {
            [DownwardGateDraw.Open] = new SnesAddress(Bank, 42263),
            [DownwardGateDraw.QuarterLowered] = new SnesAddress(Bank, 42277),
            [DownwardGateDraw.HalfLowered] = new SnesAddress(Bank, 42291),
            [DownwardGateDraw.ThreeQuartersLowered] = new SnesAddress(Bank, 42305),
            [DownwardGateDraw.FullyLowered] = new SnesAddress(Bank, 42319),
            [DownwardGateDraw.Closed] = new SnesAddress(Bank, 42333),
            [DownwardGateDraw.TriggerBlueLeft] = new SnesAddress(Bank, 42455),
            [DownwardGateDraw.TriggerBlueRight] = new SnesAddress(Bank, 42467),
            [DownwardGateDraw.TriggerRedLeft] = new SnesAddress(Bank, 42475),
            [DownwardGateDraw.TriggerRedRight] = new SnesAddress(Bank, 42487),
            [DownwardGateDraw.TriggerGreenLeft] = new SnesAddress(Bank, 42495),
            [DownwardGateDraw.TriggerGreenRight] = new SnesAddress(Bank, 42507),
            [DownwardGateDraw.TriggerYellowLeft] = new SnesAddress(Bank, 42515),
            [DownwardGateDraw.TriggerYellowRight] = new SnesAddress(Bank, 42527),
        };

    /// <summary>
    /// Each part has only a First and a Last key, so nothing between the two ends is stored here.
    /// The first three pairs each span 16 bytes (40909 to 40925, for example), and the three Closed
    /// pairs each span 20 bytes (41197 to 41217).
    /// </summary>
    internal static IReadOnlyDictionary<DraygonCannonDraw, SnesAddress> DraygonCannon { get; } =
        new Dictionary<DraygonCannonDraw, SnesAddress>
        {
            [DraygonCannonDraw.HeightCheckScanFirst] = new SnesAddress(Bank, 40909),
            [DraygonCannonDraw.HeightCheckScanLast] = new SnesAddress(Bank, 40925),
            [DraygonCannonDraw.PlayableScanFirst] = new SnesAddress(Bank, 41005),
            [DraygonCannonDraw.PlayableScanLast] = new SnesAddress(Bank, 41021),
            [DraygonCannonDraw.OpenInnerFirst] = new SnesAddress(Bank, 41037),
            [DraygonCannonDraw.OpenInnerLast] = new SnesAddress(Bank, 41053),
            [DraygonCannonDraw.ClosedBottomFirst] = new SnesAddress(Bank, 41197),
            [DraygonCannonDraw.ClosedBottomLast] = new SnesAddress(Bank, 41217),
            [DraygonCannonDraw.ClosedTopFirst] = new SnesAddress(Bank, 41317),
            [DraygonCannonDraw.ClosedTopLast] = new SnesAddress(Bank, 41337),
            [DraygonCannonDraw.ClosedMiddleFirst] = new SnesAddress(Bank, 41357),
            [DraygonCannonDraw.ClosedMiddleLast] = new SnesAddress(Bank, 41377),
        };

    /// <summary>
    /// FightDoor and RestoredDoor are 24 bytes apart, at 37871 and 37895.
    /// </summary>
    internal static IReadOnlyDictionary<PhantoonDoorDraw, SnesAddress> PhantoonDoor { get; } =
        new Dictionary<PhantoonDoorDraw, SnesAddress>
        {
            [PhantoonDoorDraw.FightDoor] = new SnesAddress(Bank, 37871),
            [PhantoonDoorDraw.RestoredDoor] = new SnesAddress(Bank, 37895),
        };

    /// <summary>
    /// Dim, Glowing and Bright step by 24 from 43671, the highest offsets of any dictionary in this
    /// class.
    /// </summary>
    internal static IReadOnlyDictionary<ElevatorPlatformDraw, SnesAddress> ElevatorPlatform { get; } =
        new Dictionary<ElevatorPlatformDraw, SnesAddress>
        {
            [ElevatorPlatformDraw.Dim] = new SnesAddress(Bank, 43671),
            [ElevatorPlatformDraw.Glowing] = new SnesAddress(Bank, 43695),
            [ElevatorPlatformDraw.Bright] = new SnesAddress(Bank, 43719),
        };

    /// <summary>
    /// The four stages step by 10, from 37467 to 37497. CrateriaPassageClearPair (37459) sits 8
    /// bytes before Cracking, and OldTourianShaftWallOpen (37507) sits 10 bytes after Blank.
    /// </summary>
    internal static IReadOnlyDictionary<EscapeAnimalDraw, SnesAddress> EscapeAnimal { get; } =
        new Dictionary<EscapeAnimalDraw, SnesAddress>
        {
            [EscapeAnimalDraw.Cracking] = new SnesAddress(Bank, 37467),
            [EscapeAnimalDraw.Breaking] = new SnesAddress(Bank, 37477),
            [EscapeAnimalDraw.Crumbling] = new SnesAddress(Bank, 37487),
            [EscapeAnimalDraw.Blank] = new SnesAddress(Bank, 37497),
        };

    /// <summary>
    /// Lone start addresses for four breakup runs, 24, 32 and 32 bytes apart. SingleBreakupFirst
    /// sits 12 bytes after Collectible's ThirdDoorPairAlternateLook (41785). Collectible's
    /// ShotBlockIntact resumes at 41949, 64 bytes past SquareBreakupFirst.
    /// </summary>
    internal static readonly SnesAddress SingleBreakupFirst = new SnesAddress(Bank, 41797);
    internal static readonly SnesAddress HorizontalBreakupFirst = new SnesAddress(Bank, 41821);
    internal static readonly SnesAddress VerticalBreakupFirst = new SnesAddress(Bank, 41853);
    internal static readonly SnesAddress SquareBreakupFirst = new SnesAddress(Bank, 41885);
    /// <summary>
    /// Kept as fields and not as a keyed table, but laid out like the other restore runs: 42107,
    /// 42115 and 42123, 8 bytes apart in Horizontal, Vertical, Square order.
    /// </summary>
    internal static readonly SnesAddress ShotBlockRestoreHorizontal = new SnesAddress(Bank, 42107);
    internal static readonly SnesAddress ShotBlockRestoreVertical = new SnesAddress(Bank, 42115);
    internal static readonly SnesAddress ShotBlockRestoreSquare = new SnesAddress(Bank, 42123);

    /// <summary>
    /// Stages are 6 bytes apart. Rock uses 37735, the same offset as MaridiaElevatubeBlock, so an
    /// edit to that instruction list reaches both.
    /// </summary>
    internal static IReadOnlyDictionary<BlockBreakupStage, SnesAddress> KraidCrumble { get; } =
        new Dictionary<BlockBreakupStage, SnesAddress>
        {
            [BlockBreakupStage.Rock] = new SnesAddress(Bank, 37735),
            [BlockBreakupStage.Pieces] = new SnesAddress(Bank, 37741),
            [BlockBreakupStage.Dust] = new SnesAddress(Bank, 37747),
        };

    /// <summary>
    /// The first three entries continue KraidCrumble's 6-byte step (37747 + 6 = 37753). After
    /// CeilingBackgroundEvenColumn at 37765 there is a 12-byte gap to the spike columns, which step
    /// by 6 again up to ClearCeiling at 37789. ClearSpikes is 34 bytes further on.
    /// </summary>
    internal static IReadOnlyDictionary<KraidRoomDraw, SnesAddress> KraidRoom { get; } =
        new Dictionary<KraidRoomDraw, SnesAddress>
        {
            [KraidRoomDraw.CeilingBackgroundLeftEdge] = new SnesAddress(Bank, 37753),
            [KraidRoomDraw.CeilingBackgroundOddColumn] = new SnesAddress(Bank, 37759),
            [KraidRoomDraw.CeilingBackgroundEvenColumn] = new SnesAddress(Bank, 37765),
            [KraidRoomDraw.SpikeBackgroundLeftColumn] = new SnesAddress(Bank, 37777),
            [KraidRoomDraw.SpikeBackgroundRightColumn] = new SnesAddress(Bank, 37783),
            [KraidRoomDraw.ClearCeiling] = new SnesAddress(Bank, 37789),
            [KraidRoomDraw.ClearSpikes] = new SnesAddress(Bank, 37823),
        };

    /// <summary>
    /// A lone address at 38149, above the escape-gate and fake-death entries, which start at 38003.
    /// </summary>
    internal static readonly SnesAddress MotherBrainMuralTopRow = new SnesAddress(Bank, 38149);

    /// <summary>
    /// Offsets rise in 12-byte steps as HalfClosed, Closed, Open (38003, 38015, 38027), so address
    /// order is not open-to-closed order.
    /// </summary>
    internal static IReadOnlyDictionary<MotherBrainEscapeGateDraw, SnesAddress> MotherBrainEscapeGate { get; } =
        new Dictionary<MotherBrainEscapeGateDraw, SnesAddress>
        {
            [MotherBrainEscapeGateDraw.HalfClosed] = new SnesAddress(Bank, 38003),
            [MotherBrainEscapeGateDraw.Closed] = new SnesAddress(Bank, 38015),
            [MotherBrainEscapeGateDraw.Open] = new SnesAddress(Bank, 38027),
        };

    /// <summary>
    /// FillWall and EscapeDoor sit at 38051 and 38065, just past the escape gate. The six Clear
    /// entries start 504 bytes higher, at 38569, and end at 38659, 20 bytes below
    /// MotherBrainGlass's DoorField (38679).
    /// </summary>
    internal static IReadOnlyDictionary<MotherBrainFakeDeathDraw, SnesAddress> MotherBrainFakeDeath { get; } =
        new Dictionary<MotherBrainFakeDeathDraw, SnesAddress>
        {
            [MotherBrainFakeDeathDraw.FillWall] = new SnesAddress(Bank, 38051),
            [MotherBrainFakeDeathDraw.EscapeDoor] = new SnesAddress(Bank, 38065),
            [MotherBrainFakeDeathDraw.ClearCeilingBlock] = new SnesAddress(Bank, 38569),
            [MotherBrainFakeDeathDraw.ClearCeilingTube] = new SnesAddress(Bank, 38577),
            [MotherBrainFakeDeathDraw.ClearBottomMiddleSideTube] = new SnesAddress(Bank, 38591),
            [MotherBrainFakeDeathDraw.ClearBottomMiddleTubes] = new SnesAddress(Bank, 38603),
            [MotherBrainFakeDeathDraw.ClearBottomLeftTube] = new SnesAddress(Bank, 38639),
            [MotherBrainFakeDeathDraw.ClearBottomRightTube] = new SnesAddress(Bank, 38659),
        };

    /// <summary>
    /// Keys ending in First store only a starting address. The gaps to the following key differ
    /// from entry to entry: for example, ShutterFirst (38761) is 24 bytes below
    /// ShatterCrackingFirst (38785), and ShatterCrackingFirst is 14 bytes below ShatterFinalFirst
    /// (38799).
    /// </summary>
    internal static IReadOnlyDictionary<MotherBrainGlassDraw, SnesAddress> MotherBrainGlass { get; } =
        new Dictionary<MotherBrainGlassDraw, SnesAddress>
        {
            [MotherBrainGlassDraw.DoorField] = new SnesAddress(Bank, 38679),
            [MotherBrainGlassDraw.BreachPrimaryCleanup] = new SnesAddress(Bank, 38685),
            [MotherBrainGlassDraw.BreachSecondaryCleanup] = new SnesAddress(Bank, 38705),
            [MotherBrainGlassDraw.BreachPostFillInitialCleanup] = new SnesAddress(Bank, 38725),
            [MotherBrainGlassDraw.BreachCycleCleanup] = new SnesAddress(Bank, 38735),
            [MotherBrainGlassDraw.ShutterFirst] = new SnesAddress(Bank, 38761),
            [MotherBrainGlassDraw.ShatterCrackingFirst] = new SnesAddress(Bank, 38785),
            [MotherBrainGlassDraw.ShatterFinalFirst] = new SnesAddress(Bank, 38799),
            [MotherBrainGlassDraw.TankingSecondaryExplosionFirst] = new SnesAddress(Bank, 38839),
            [MotherBrainGlassDraw.ComplexTwoLayerExplosionFirst] = new SnesAddress(Bank, 38887),
            [MotherBrainGlassDraw.FeedbackPulseFirst] = new SnesAddress(Bank, 38935),
        };

    /// <summary>
    /// Intact, Cracking and Opened step by 6 from 39121. The two row entries lie well above them,
    /// at 39313 and 39397, 84 bytes apart.
    /// </summary>
    internal static IReadOnlyDictionary<NoobTubeDraw, SnesAddress> NoobTube { get; } =
        new Dictionary<NoobTubeDraw, SnesAddress>
        {
            [NoobTubeDraw.Intact] = new SnesAddress(Bank, 39121),
            [NoobTubeDraw.Cracking] = new SnesAddress(Bank, 39127),
            [NoobTubeDraw.Opened] = new SnesAddress(Bank, 39133),
            [NoobTubeDraw.UpperRowsOpen] = new SnesAddress(Bank, 39313),
            [NoobTubeDraw.LowerRowsOpen] = new SnesAddress(Bank, 39397),
        };

    /// <summary>
    /// CrumbleSingle (42139) lies between ShotBlockRestoreSquare (42123) and
    /// ContactCrumbleRestore's first entry (42145). The other two entries start well above it, at
    /// 42215, just before SpeedBoosterBombReveal.
    /// </summary>
    internal static IReadOnlyDictionary<RoomObjectBombedRevealDraw, SnesAddress> RoomObjectBombedReveal { get; } =
        new Dictionary<RoomObjectBombedRevealDraw, SnesAddress>
        {
            [RoomObjectBombedRevealDraw.CrumbleSingle] = new SnesAddress(Bank, 42139),
            [RoomObjectBombedRevealDraw.PowerBomb] = new SnesAddress(Bank, 42215),
            [RoomObjectBombedRevealDraw.SuperMissile] = new SnesAddress(Bank, 42221),
        };

    /// <summary>
    /// Sits 6 bytes after SuperMissile (42221).
    /// </summary>
    internal static readonly SnesAddress SpeedBoosterBombReveal = new SnesAddress(Bank, 42227);

    /// <summary>
    /// Each ceiling entry is its floor counterpart plus 140; for example, FloorTeethPeeking 40517 +
    /// 140 = 40657 gives CeilingTeethPeeking. Within each half, Idle to TeethPeeking is 56 bytes
    /// and the later stages step by 28, so CeilingIdle starts 28 bytes after FloorFangsOut.
    /// </summary>
    internal static IReadOnlyDictionary<SamusEaterDraw, SnesAddress> SamusEater { get; } =
        new Dictionary<SamusEaterDraw, SnesAddress>
        {
            [SamusEaterDraw.FloorIdle] = new SnesAddress(Bank, 40461),
            [SamusEaterDraw.FloorTeethPeeking] = new SnesAddress(Bank, 40517),
            [SamusEaterDraw.FloorTeethBared] = new SnesAddress(Bank, 40545),
            [SamusEaterDraw.FloorFangsOut] = new SnesAddress(Bank, 40573),
            [SamusEaterDraw.CeilingIdle] = new SnesAddress(Bank, 40601),
            [SamusEaterDraw.CeilingTeethPeeking] = new SnesAddress(Bank, 40657),
            [SamusEaterDraw.CeilingTeethBared] = new SnesAddress(Bank, 40685),
            [SamusEaterDraw.CeilingFangsOut] = new SnesAddress(Bank, 40713),
        };

    /// <summary>
    /// Four states, 16 bytes apart, from 37907 to 37955.
    /// </summary>
    internal static IReadOnlyDictionary<SporeSpawnCeilingDraw, SnesAddress> SporeSpawnCeiling { get; } =
        new Dictionary<SporeSpawnCeilingDraw, SnesAddress>
        {
            [SporeSpawnCeilingDraw.Clear] = new SnesAddress(Bank, 37907),
            [SporeSpawnCeilingDraw.CeilingCracked] = new SnesAddress(Bank, 37923),
            [SporeSpawnCeilingDraw.CeilingCrumbling] = new SnesAddress(Bank, 37939),
            [SporeSpawnCeilingDraw.CeilingCrumbled] = new SnesAddress(Bank, 37955),
        };

    /// <summary>
    /// Entries are not in address order. The three save-pod entries sit near 39500, far below
    /// the rest, which run from 40741 to 40903, and SaveLit (39535) is lower than
    /// SaveDark (39583). Lookup is by key, so listing order does not matter.
    /// </summary>
    internal static IReadOnlyDictionary<StationDraw, SnesAddress> Station { get; } =
        new Dictionary<StationDraw, SnesAddress>
        {
            [StationDraw.MapDim] = new SnesAddress(Bank, 40741),
            [StationDraw.MapLit] = new SnesAddress(Bank, 40753),
            [StationDraw.MapBright] = new SnesAddress(Bank, 40765),
            [StationDraw.MapRightRetracted] = new SnesAddress(Bank, 40777),
            [StationDraw.MapRightExtended] = new SnesAddress(Bank, 40789),
            [StationDraw.MapLeftRetracted] = new SnesAddress(Bank, 40795),
            [StationDraw.MapLeftExtended] = new SnesAddress(Bank, 40807),
            [StationDraw.EnergyDim] = new SnesAddress(Bank, 40813),
            [StationDraw.EnergyLit] = new SnesAddress(Bank, 40825),
            [StationDraw.EnergyBright] = new SnesAddress(Bank, 40837),
            [StationDraw.MissileDim] = new SnesAddress(Bank, 40849),
            [StationDraw.MissileLit] = new SnesAddress(Bank, 40861),
            [StationDraw.MissileBright] = new SnesAddress(Bank, 40873),
            [StationDraw.ResourceRightRetracted] = new SnesAddress(Bank, 40885),
            [StationDraw.ResourceRightExtended] = new SnesAddress(Bank, 40891),
            [StationDraw.ResourceLeftRetracted] = new SnesAddress(Bank, 40897),
            [StationDraw.ResourceLeftExtended] = new SnesAddress(Bank, 40903),
            [StationDraw.SaveIdle] = new SnesAddress(Bank, 39487),
            [StationDraw.SaveDark] = new SnesAddress(Bank, 39583),
            [StationDraw.SaveLit] = new SnesAddress(Bank, 39535),
        };

    /// <summary>
    /// EmptyRow (37527) and Clear (37575) bracket TourianAccessCrumble. Together with its three
    /// stages, the five addresses run in 12-byte steps: 37527, 37539, 37551, 37563, 37575.
    /// </summary>
    internal static IReadOnlyDictionary<TourianAccessDraw, SnesAddress> TourianAccess { get; } =
        new Dictionary<TourianAccessDraw, SnesAddress>
        {
            [TourianAccessDraw.EmptyRow] = new SnesAddress(Bank, 37527),
            [TourianAccessDraw.Clear] = new SnesAddress(Bank, 37575),
        };

    /// <summary>
    /// Uses the same key type as KraidCrumble, so BlockBreakupStage.Rock gives 37539 here and 37735
    /// there. Which table is asked decides the address.
    /// </summary>
    internal static IReadOnlyDictionary<BlockBreakupStage, SnesAddress> TourianAccessCrumble { get; } =
        new Dictionary<BlockBreakupStage, SnesAddress>
        {
            [BlockBreakupStage.Rock] = new SnesAddress(Bank, 37539),
            [BlockBreakupStage.Pieces] = new SnesAddress(Bank, 37551),
            [BlockBreakupStage.Dust] = new SnesAddress(Bank, 37563),
        };

    /// <summary>
    /// Lone addresses outside any table. This one and OldTourianShaftWallOpen sit just either side
    /// of the EscapeAnimal run.
    /// </summary>
    internal static readonly SnesAddress CrateriaPassageClearPair = new SnesAddress(Bank, 37459);
    internal static readonly SnesAddress OldTourianShaftWallOpen = new SnesAddress(Bank, 37507);
    /// <summary>
    /// Equal to KraidCrumble's Rock entry. The two are separate SnesAddress values built from the
    /// same bank and offset.
    /// </summary>
    internal static readonly SnesAddress MaridiaElevatubeBlock = new SnesAddress(Bank, 37735);

    /// <summary>
    /// The first 23 entries step by 6 from 41653: 41653 + 6 × 22 = 41785 for ThirdDoorPairAlternateLook. The last
    /// three continue the 6-byte step from 41949, after the breakup runs. Empty shares
    /// 41653 with ChozoStatue's WreckedShipWaking.
    /// </summary>
    internal static IReadOnlyDictionary<CollectibleDraw, SnesAddress> Collectible { get; } =
        new Dictionary<CollectibleDraw, SnesAddress>
        {
            [CollectibleDraw.Empty] = new SnesAddress(Bank, 41653),
            [CollectibleDraw.ChozoOrbDim] = new SnesAddress(Bank, 41671),
            [CollectibleDraw.ChozoOrbGlowing] = new SnesAddress(Bank, 41677),
            [CollectibleDraw.ChozoOrbBright] = new SnesAddress(Bank, 41683),
            [CollectibleDraw.ChozoOrbBurst] = new SnesAddress(Bank, 41689),
            [CollectibleDraw.EnergyTankBright] = new SnesAddress(Bank, 41695),
            [CollectibleDraw.EnergyTankDim] = new SnesAddress(Bank, 41701),
            [CollectibleDraw.MissileTankDim] = new SnesAddress(Bank, 41707),
            [CollectibleDraw.MissileTankBright] = new SnesAddress(Bank, 41713),
            [CollectibleDraw.SuperMissileTankDim] = new SnesAddress(Bank, 41719),
            [CollectibleDraw.SuperMissileTankBright] = new SnesAddress(Bank, 41725),
            [CollectibleDraw.PowerBombTankBright] = new SnesAddress(Bank, 41731),
            [CollectibleDraw.PowerBombTankDim] = new SnesAddress(Bank, 41737),
            [CollectibleDraw.SolidPairPrimaryLook] = new SnesAddress(Bank, 41743),
            [CollectibleDraw.SolidPairAlternateLook] = new SnesAddress(Bank, 41749),
            [CollectibleDraw.FirstDoorPairPrimaryLook] = new SnesAddress(Bank, 41755),
            [CollectibleDraw.FirstDoorPairAlternateLook] = new SnesAddress(Bank, 41761),
            [CollectibleDraw.SecondDoorPairPrimaryLook] = new SnesAddress(Bank, 41767),
            [CollectibleDraw.SecondDoorPairAlternateLook] = new SnesAddress(Bank, 41773),
            [CollectibleDraw.ThirdDoorPairPrimaryLook] = new SnesAddress(Bank, 41779),
            [CollectibleDraw.ThirdDoorPairAlternateLook] = new SnesAddress(Bank, 41785),
            [CollectibleDraw.ShotBlockIntact] = new SnesAddress(Bank, 41949),
            [CollectibleDraw.ShotBlockCracking] = new SnesAddress(Bank, 41955),
            [CollectibleDraw.ShotBlockDust] = new SnesAddress(Bank, 41961),
        };

    /// <summary>
    /// Collectible.Empty (41653) has the same offset as ChozoStatue.LowerNorfairClearedHand.
    /// ChozoOrbDim follows 18 bytes later at 41671, and Collectible then steps by 6 through 41785.
    /// These two frame tables are 24 bytes apart and lie far above every other offset in this
    /// class.
    /// </summary>
    internal static readonly SnesAddress CollectibleDynamicFrame0Table = new SnesAddress(Bank, 57439);
    internal static readonly SnesAddress CollectibleDynamicFrame1Table = new SnesAddress(Bank, 57463);
    /// <summary>
    /// The door starts are DoorClearLeft at 42615, GreyDoorLeft 48 bytes later,
    /// ColoredDoorYellowLeft at 42855 and BlueDoorLeftAlias at 43431. All of them are left-side
    /// names; no right-side door address is stored here.
    /// </summary>
    internal static readonly SnesAddress DoorClearLeft = new SnesAddress(Bank, 42615);
    internal static readonly SnesAddress GreyDoorLeft = new SnesAddress(Bank, 42663);
    internal static readonly SnesAddress ColoredDoorYellowLeft = new SnesAddress(Bank, 42855);
    internal static readonly SnesAddress BlueDoorLeftAlias = new SnesAddress(Bank, 43431);
    /// <summary>
    /// The eye-door fields run from EyeDoorMirroredOpeningClear (39927) to EyeDoorLeftBottomFirst
    /// (39997), all below ChozoStatue's ClearSlopeAccess (40133). LeftEyeFirst is 12 bytes after
    /// MirroredOpeningClear, MiddleFirst is 40 bytes after that, and BottomFirst is 18 bytes after
    /// MiddleFirst.
    /// </summary>
    internal static readonly SnesAddress EyeDoorLeftEyeFirst = new SnesAddress(Bank, 39939);
    internal static readonly SnesAddress EyeDoorLeftMiddleFirst = new SnesAddress(Bank, 39979);
    internal static readonly SnesAddress EyeDoorLeftBottomFirst = new SnesAddress(Bank, 39997);
    internal static readonly SnesAddress EyeDoorMirroredOpeningClear = new SnesAddress(Bank, 39927);
    /// <summary>
    /// Starts 6 bytes past SpeedBoosterBombReveal (42227) and well below DoorClearLeft (42615).
    /// </summary>
    internal static readonly SnesAddress GrappleBlockFirst = new SnesAddress(Bank, 42233);
}
