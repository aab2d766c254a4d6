using SuperMetroid.Core;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction;

/// <summary>
/// Decodes one byte of the tileset-behavior table into the behavior it stands for.
/// </summary>
/// <remarks>
/// A byte whose bit 7 is set is read through the tables of its room's area. <see cref="ReadingsOf(int)"/> marks a
/// byte whose readings differ between areas with <see cref="RoomBlockReadings.ResolvedByArea"/>.
/// </remarks>
public static partial class RoomBlockBehaviorCodec
{
    /// <summary>Distinct values in a tileset-behavior table.</summary>
    public const int ByteCount = 256;

    /// <summary>
    /// Bit 7 (128).
    /// </summary>
    private const int HighBit = 0b10_0000_00;
    /// <summary>
    /// Bit 6 (64) sets horizontal mirroring. It also stays inside the seven-bit entry, so it
    /// changes which table row is read as well.
    /// </summary>
    private const int SlopeHorizontalBit = 0b01_0000_00;
    /// <summary>
    /// The low seven bits (0..127) index the reaction tables.
    /// </summary>
    private const int EntryMask = 0b0111_1111;
    /// <summary>
    /// The low five bits (0..31), one per element of SlopeShapes.
    /// </summary>
    private const int SlopeShapeMask = 0b1_1111;

    /// <summary>Entries an area's shootable table holds.</summary>
    private const int AreaShootableEntries = 8;

    /// <summary>The slope shape each value of a byte's low five bits selects.</summary>
    private static readonly IReadOnlyList<SlopeShape> SlopeShapes =
    [
        SlopeShapeDefinitions.SquareBottomHalf,
        SlopeShapeDefinitions.SquareRightHalf,
        SlopeShapeDefinitions.SquareBottomRightQuarter,
        SlopeShapeDefinitions.SquareAllButTopLeft,
        SlopeShapeDefinitions.SquareFull,
        SlopeShapeDefinitions.LowPeak,
        SlopeShapeDefinitions.HighPeak,
        SlopeShapeDefinitions.HalfHeight,
        SlopeShapeDefinitions.UnusedSolid,
        SlopeShapeDefinitions.UnusedSolid,
        SlopeShapeDefinitions.UnusedSolid,
        SlopeShapeDefinitions.UnusedSolid,
        SlopeShapeDefinitions.UnusedSolid,
        SlopeShapeDefinitions.UnusedSolid,
        SlopeShapeDefinitions.FourPixelStairs,
        SlopeShapeDefinitions.TwoPixelStairs,
        SlopeShapeDefinitions.Open,
        SlopeShapeDefinitions.Overhang,
        SlopeShapeDefinitions.UnitRise,
        SlopeShapeDefinitions.Solid,
        SlopeShapeDefinitions.UnitRiseLower,
        SlopeShapeDefinitions.UnitRiseUpper,
        SlopeShapeDefinitions.HalfRiseLower,
        SlopeShapeDefinitions.HalfRiseUpper,
        SlopeShapeDefinitions.ThirdRiseLower,
        SlopeShapeDefinitions.ThirdRiseMiddle,
        SlopeShapeDefinitions.ThirdRiseUpper,
        SlopeShapeDefinitions.DoubleRiseLower,
        SlopeShapeDefinitions.DoubleRiseUpper,
        SlopeShapeDefinitions.TripleRiseLower,
        SlopeShapeDefinitions.TripleRiseMiddle,
        SlopeShapeDefinitions.TripleRiseUpper,
    ];

    /// <summary>
    /// The behavior each byte decodes as when the area of its room is not known — see <see cref="ReadingsOf(int)"/>.
    /// </summary>
    private static readonly Lazy<RoomBlockBehavior[]> AnyArea =
        new(() => Enumerable.Range(0, ByteCount)
            .Select(value => RoomBlockBehavior.Holding(ReadingsOf(value)))
            .ToArray());

    /// <summary>One table per area, for a caller that does know which room it is decoding (<see cref="Decode(AreaId, int)"/>).</summary>
    private static readonly Lazy<Dictionary<AreaId, RoomBlockBehavior[]>> InAreas =
        new(() => AreaIds.All.ToDictionary(area => area, area => Enumerable.Range(0, ByteCount)
            .Select(value => RoomBlockBehavior.Holding(ReadingsOf(area, value)))
            .ToArray()));

    /// <summary>
    /// The byte each behavior was decoded from, so encoding is a lookup rather than a comparison over values.
    /// </summary>
    private static readonly Lazy<Dictionary<RoomBlockBehavior, int>> Bytes =
        new(() =>
        {
            // The map holds both any-area and per-area behaviors, so Encode accepts what either
            // Decode overload returned.
            var bytes = new Dictionary<RoomBlockBehavior, int>();

            for (var value = 0; value < ByteCount; value++)
            {
                // Add, unlike the TryAdd below, throws on a repeated key. The any-area behaviors
                // of all 256 bytes must therefore be distinct from each other.
                bytes.Add(Decode(value), value);
                foreach (var area in AreaIds.All)
                {
                    // An area's behavior often equals the any-area one added above, so repeats are
                    // skipped rather than thrown. Because bytes are visited in ascending order,
                    // the lowest byte keeps a shared behavior.
                    bytes.TryAdd(Decode(area, value), value);
                }
            }

            return bytes;
        });

    /// <summary>
    /// A byte's low seven bits together with the area whose tables read them.
    /// </summary>
    private readonly partial record struct AreaEntry(AreaId Area, int Index) : IStateGraphNode;

    /// <summary>
    /// A byte's low seven bits together with whether its high bit is set.
    /// </summary>
    private readonly partial record struct TableEntry(bool Area, int Index) : IStateGraphNode;

    /// <summary>The behavior a byte decodes as, whatever the area of its room.</summary>
    public static RoomBlockBehavior Decode(int value)
    {
        // Rejects values outside 0..255 before they index the 256-entry table.
        Ensure.BetweenInclusive(0, ByteCount - 1, value, nameof(value));

        return AnyArea.Value[value];
    }

    /// <summary>The behavior a byte of a room <i>in</i> <paramref name="area"/> decodes as.</summary>
    public static RoomBlockBehavior Decode(AreaId area, int value)
    {
        Ensure.BetweenInclusive(0, ByteCount - 1, value, nameof(value));

        // An area missing from AreaIds.All has no table, and the dictionary indexer throws
        // KeyNotFoundException.
        return InAreas.Value[area][value];
    }

    /// <summary>The slope shape a byte's low five bits select.</summary>
    internal static SlopeShape SlopeShapeOf(int number)
    {
        // Limits the index to 0..31, the 32 entries of SlopeShapes.
        Ensure.BetweenInclusive(0, SlopeShapeMask, number, nameof(number));

        return SlopeShapes[number];
    }

    /// <summary>
    /// The tileset byte a behavior was decoded from.
    /// </summary>
    /// <remarks>The inverse of <see cref="Decode(int)"/>, read from the memoized table rather than rescanning all 256 values per call.</remarks>
    public static int Encode(RoomBlockBehavior behavior) => Bytes.Value[behavior];

    /// <summary>
    /// The readings of a byte in a room of unknown area. Where the areas disagree, the special reactions are dropped
    /// and <see cref="RoomBlockReadings.ResolvedByArea"/> is set.
    /// </summary>
    public static RoomBlockReadings ReadingsOf(int value)
    {
        // Only the special and special-air readings depend on the area, so readings from different
        // areas can differ only there. An empty AreaIds.All leaves the list empty, and readings[0]
        // below then throws.
        var readings = AreaIds.All.Select(area => ReadingsOf(area, value)).Distinct().ToList();

        // A single distinct reading means every area agrees. Otherwise the first area's reading is
        // kept, with only the area-dependent fields cleared and the mark set.
        return readings.Count is 1
            ? readings[0]
            : readings[0] with
            {
                Special = null,
                SpecialAir = null,
                ResolvedByArea = true,
            };
    }

    /// <summary>
    /// The readings of a byte read under <paramref name="area"/>'s tables, bit 7 choosing that area's own tables.
    /// </summary>
    public static RoomBlockReadings ReadingsOf(AreaId area, int value)
    {
        Ensure.BetweenInclusive(0, ByteCount - 1, value, nameof(value));

        // Bit 7 does two jobs: it switches to the area's tables and it sets vertical mirroring.
        // For example, 0xC5 (197) gives entry 69, Horizontal|Vertical mirroring, slope shape 5
        // (LowPeak) and raw sbyte -59.
        var highBit = (value & HighBit) is not 0;
        var entry = value & EntryMask;
        var mirroring = ((value & SlopeHorizontalBit) is not 0 ? BlockMirroring.Horizontal : BlockMirroring.None)
            | (highBit ? BlockMirroring.Vertical : BlockMirroring.None);

        // The last argument is ResolvedByArea. A single area's reading never sets it; only
        // ReadingsOf(int) does.
        return new RoomBlockReadings(
            ShootableOf(highBit, entry),
            BombableOf(highBit, entry),
            highBit ? AreaSpecialOf(area, entry) : SpecialOf(entry),
            highBit ? AreaSpecialAirOf(area, entry) : SpecialAirOf(entry),
            SpikeOf(highBit, entry),
            GrappleOf(highBit, entry),
            new SlopeGeometry(SlopeShapeOf(unchecked(value & SlopeShapeMask)), mirroring),
            unchecked((sbyte)value),
            false);
    }

    /// <summary>The low seven bits of a byte, without its high bit.</summary>
    public static int DoorLinkOf(int value) => Ensure.BetweenInclusive(0, ByteCount - 1, value, nameof(value)) & EntryMask;

    /// <summary>
    /// True only for bytes 136 through 255: the high bit is set and the entry is 8 or more. For
    /// example, 0x88 gives entry 8 and returns true, while 0x87 gives entry 7 and returns false.
    /// </summary>
    public static bool ReadsPastAreaShootableTable(int value)
    {
        Ensure.BetweenInclusive(0, ByteCount - 1, value, nameof(value));
        // The eight-entry area shootable table covers entries 0..7.
        return (value & HighBit) is not 0 && (value & EntryMask) >= AreaShootableEntries;
    }

    /// <summary>
    /// With the high bit set, every entry reads as Inert. Entries 8..15 read as Nothing; 16 and above give null.
    /// </summary>
    private static BombableReaction? BombableOf(bool area, int entry)
    {
        switch (new TableEntry(area, entry))
        {
            case (true, _): return BombableReaction.Inert;
            case (false, 0): return BombableReaction.RespawningBreak1x1;
            case (false, 1): return BombableReaction.RespawningBreak2x1;
            case (false, 2): return BombableReaction.RespawningBreak1x2;
            case (false, 3): return BombableReaction.RespawningBreak2x2;
            case (false, 4): return BombableReaction.PermanentBreak1x1;
            case (false, 5): return BombableReaction.PermanentBreak2x1;
            case (false, 6): return BombableReaction.PermanentBreak1x2;
            case (false, 7): return BombableReaction.PermanentBreak2x2;
            // Only entries 8 through 15 reach here, since 0..7 matched above.
            case (false, < 16): return BombableReaction.Nothing;
            default: return null;
        }
    }

    /// <summary>
    /// With the high bit set, every entry reads as Nothing. Unlisted entries read as Nothing too:
    /// 17 through 63, 78, and 80 through 127. This reaction is never null.
    /// </summary>
    private static ShootableReaction ShootableOf(bool area, int entry)
    {
        switch (new TableEntry(area, entry))
        {
            case (true, _): return ShootableReaction.Nothing;
            case (false, 0): return ShootableReaction.RespawningBreak1x1;
            case (false, 1): return ShootableReaction.RespawningBreak2x1;
            case (false, 2): return ShootableReaction.RespawningBreak1x2;
            case (false, 3): return ShootableReaction.RespawningBreak2x2;
            case (false, 4): return ShootableReaction.PermanentBreak1x1;
            case (false, 5): return ShootableReaction.PermanentBreak2x1;
            case (false, 6): return ShootableReaction.PermanentBreak1x2;
            case (false, 7): return ShootableReaction.PermanentBreak2x2;
            case (false, 8): return ShootableReaction.RespawningPowerBombBlock;
            case (false, 9): return ShootableReaction.PermanentPowerBombBlock;
            case (false, 10): return ShootableReaction.RespawningSuperMissileBlock;
            case (false, 11): return ShootableReaction.PermanentSuperMissileBlock;
            // Arms are tried in order, so this one only catches entries 12 through 15.
            case (false, < 16): return ShootableReaction.Nothing;
            case (false, 16): return ShootableReaction.IgnoresShots;
            case (false, 64): return ShootableReaction.BlueDoorCapLeft;
            case (false, 65): return ShootableReaction.BlueDoorCapRight;
            case (false, 66): return ShootableReaction.BlueDoorCapUp;
            case (false, 67): return ShootableReaction.BlueDoorCapDown;
            case (false, 68): return ShootableReaction.ResidentObjectTrigger;
            case (false, 69): return ShootableReaction.CollectibleTrigger;
            case (false, 70): return ShootableReaction.GateTriggerBlueLeft;
            case (false, 71): return ShootableReaction.GateTriggerBlueRight;
            case (false, 72): return ShootableReaction.GateTriggerRedLeft;
            case (false, 73): return ShootableReaction.GateTriggerRedRight;
            case (false, 74): return ShootableReaction.GateTriggerGreenLeft;
            case (false, 75): return ShootableReaction.GateTriggerGreenRight;
            case (false, 76): return ShootableReaction.GateTriggerYellowLeft;
            case (false, 77): return ShootableReaction.GateTriggerYellowRight;
            case (false, 79): return ShootableReaction.NothingWhenSolid;
            default: return ShootableReaction.Nothing;
        }
    }

    /// <summary>
    /// Entries 8 through 13 read as XrayRevealedSolid and 26 through 29 as BombRevealsSpeedBlock. Other unlisted
    /// entries below 80 (16..25, 30..68, 70, 78, 79) read as Solid, and entries 80 and above give null.
    /// </summary>
    private static SpecialBlockReaction? SpecialOf(int entry)
    {
        return entry switch
        {
            0 => SpecialBlockReaction.RespawningCrumble1x1,
            1 => SpecialBlockReaction.RespawningCrumble2x1,
            2 => SpecialBlockReaction.RespawningCrumble1x2,
            3 => SpecialBlockReaction.RespawningCrumble2x2,
            4 => SpecialBlockReaction.PermanentCrumble1x1,
            5 => SpecialBlockReaction.PermanentCrumble2x1,
            6 => SpecialBlockReaction.PermanentCrumble1x2,
            7 => SpecialBlockReaction.PermanentCrumble2x2,
            <= 13 => SpecialBlockReaction.XrayRevealedSolid,
            14 => SpecialBlockReaction.RespawningSpeedBlock,
            15 => SpecialBlockReaction.PermanentSpeedBlock,
            >= 26 and <= 29 => SpecialBlockReaction.BombRevealsSpeedBlock,
            69 => SpecialBlockReaction.CollectibleTrigger,
            71 => SpecialBlockReaction.MapStationRight,
            72 => SpecialBlockReaction.MapStationLeft,
            73 => SpecialBlockReaction.EnergyStationRight,
            74 => SpecialBlockReaction.EnergyStationLeft,
            75 => SpecialBlockReaction.MissileStationRight,
            76 => SpecialBlockReaction.MissileStationLeft,
            77 => SpecialBlockReaction.SaveStationFloor,
            >= 80 => null,
            _ => SpecialBlockReaction.Solid,
        };
    }

    /// <summary>
    /// The area special table covers entries 0..7. Unlisted entries in that range read as
    /// Solid, and entries 8 and above give null.
    /// </summary>
    private static SpecialBlockReaction? AreaSpecialOf(AreaId area, int entry) => new AreaEntry(area, entry) switch
    {
        (AreaId.WreckedShip, 0) => SpecialBlockReaction.WreckedShipChozoHand,
        (AreaId.Brinstar, 2) => SpecialBlockReaction.SlowRespawningSpeedBlock,
        (AreaId.Brinstar, 3) => SpecialBlockReaction.SlowPermanentSpeedBlock,
        (AreaId.Brinstar, 4) => SpecialBlockReaction.BrinstarRespawningSpeedBlock,
        (AreaId.Brinstar, 5) => SpecialBlockReaction.BrinstarPermanentSpeedBlock,
        (AreaId.Norfair, 3) => SpecialBlockReaction.LowerNorfairChozoHand,
        (_, < 8) => SpecialBlockReaction.Solid,
        _ => null,
    };

    /// <summary>
    /// This area table spans sixteen entries, not eight. Unlisted entries below 16 read as PassesThrough,
    /// and entries 16 and above give null.
    /// </summary>
    private static SpecialAirReaction? AreaSpecialAirOf(AreaId area, int entry) => new AreaEntry(area, entry) switch
    {
        (AreaId.Brinstar, 0) => SpecialAirReaction.FloorPlant,
        (AreaId.Brinstar, 1) => SpecialAirReaction.CeilingPlant,
        (AreaId.Brinstar, 2) => SpecialAirReaction.SlowRespawningSpeedBlock,
        (AreaId.Brinstar, 3) => SpecialAirReaction.SlowPermanentSpeedBlock,
        (AreaId.Brinstar, 4) => SpecialAirReaction.DachoraRespawningSpeedBlock,
        (AreaId.Brinstar, 5) => SpecialAirReaction.PermanentSpeedBlock,
        (AreaId.Norfair, 3) => SpecialAirReaction.LowerNorfairChozoHand,
        (AreaId.WreckedShip, 0) => SpecialAirReaction.WreckedShipChozoHand,
        (AreaId.Maridia, 0) or (AreaId.Maridia, 1) or (AreaId.Maridia, 2) => SpecialAirReaction.QuicksandSurface,
        (AreaId.Maridia, 3) => SpecialAirReaction.SubmergingQuicksand,
        (AreaId.Maridia, 4) => SpecialAirReaction.SlowSandfall,
        (AreaId.Maridia, 5) => SpecialAirReaction.FastSandfall,
        (_, < 16) => SpecialAirReaction.PassesThrough,
        _ => null,
    };

    /// <summary>
    /// Unlike the area version, this never returns null. Every unlisted entry reads as PassesThrough.
    /// </summary>
    private static SpecialAirReaction SpecialAirOf(int entry) => entry switch
    {
        8 => SpecialAirReaction.RightwardConveyorOnFoot,
        9 => SpecialAirReaction.LeftwardConveyorOnFoot,
        10 => SpecialAirReaction.RightwardConveyor,
        11 => SpecialAirReaction.LeftwardConveyor,
        70 => SpecialAirReaction.ScrollTrigger,
        _ => SpecialAirReaction.PassesThrough,
    };

    /// <summary>
    /// With the high bit set, entries 0..14 read as HarmlessLetsGrappleThrough, 15 as
    /// EnemyBreakableLetsGrappleThrough, and 16 and
    /// above as null. The guarded arms must precede the catch-all (true, _).
    /// </summary>
    private static SpikeReaction? SpikeOf(bool area, int entry)
    {
        switch (new TableEntry(area, entry))
        {
            case (true, < 15): return SpikeReaction.HarmlessLetsGrappleThrough;
            case (true, 15): return SpikeReaction.EnemyBreakableLetsGrappleThrough;
            case (true, _): return null;
            case (false, 0): return SpikeReaction.HeavySpike;
            case (false, 1): return SpikeReaction.LightSpike;
            case (false, 2): return SpikeReaction.DamagingSpikeAir;
            case (false, 3): return SpikeReaction.TurretSpike;
            case (false, 14): return SpikeReaction.EnemyBreakable;
            case (false, 15): return SpikeReaction.XrayRevealed;
            // Covers entries 4 through 13 only.
            case (false, < 16): return SpikeReaction.Harmless;
            default: return null;
        }
    }

    /// <summary>
    /// With the high bit set, every entry reads as Rejected. Without it, only entries 0..3
    /// have a reaction, and the rest give null.
    /// </summary>
    private static GrappleReaction? GrappleOf(bool area, int entry)
    {
        return new TableEntry(area, entry) switch
        {
            (true, _) => GrappleReaction.Rejected,
            (false, 0) => GrappleReaction.Anchor,
            (false, 1) => GrappleReaction.RespawningBreakableAnchor,
            (false, 2) => GrappleReaction.PermanentBreakableAnchor,
            (false, 3) => GrappleReaction.UnrevealedAnchor,
            _ => null,
        };
    }
}
