using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// The cartridge addresses of every projectile spritemap: each shot's, explosion's and flare's
/// record in bank $93, and each hit burst's at its cartridge address.
/// </summary>
internal static partial class ProjectileSpriteLocations
{
    /// <summary>
    /// The selection that is the empty record a timed projectile record may point at.
    /// </summary>
    private const string EmptySelection = "the empty record";

    /// <summary>
    /// The projectile record groups, each with the address of its records by place.
    /// </summary>
    private static IReadOnlyList<ProjectileSpriteRecordGroup<ushort>> Groups { get; } = new ProjectileSpriteRecordGroup<ushort>[]
        {
            // The power shot: one record per burst.
            new(ProjectileSpriteDefinitions.PowerShots, place => (ushort) (0xA24D + (place * RecordBytes(1)))),

            // The plasma: a four-piece then a six-piece record per pair.
            new(
                ProjectileSpriteDefinitions.PlasmaShots,
                place => (ushort) (0xA37D + ((place / 2) * (RecordBytes(4) + RecordBytes(6))) + ((place % 2) * RecordBytes(4)))),

            new(ProjectileSpriteDefinitions.MissileExplosions, MissileExplosionPointer),

            // The bomb's explosion: one four-piece record per phase.
            new(ProjectileSpriteDefinitions.BombExplosions, place => (ushort) (0xA83E + (place * RecordBytes(4)))),

            new(ProjectileSpriteDefinitions.SuperMissileExplosions, SuperMissileExplosionPointer),

            // The power bomb's explosion.
            new(ProjectileSpriteDefinitions.PowerBombs, place => (ushort) (0xAB97 + (place * RecordBytes(1)))),

            new(ProjectileSpriteDefinitions.BeamExplosions, BeamExplosionPointer),

            // The bomb: one one-piece record per frame.
            new(ProjectileSpriteDefinitions.Bombs, place => (ushort) (0xAD45 + (place * RecordBytes(1)))),

            new(ProjectileSpriteDefinitions.Missiles, place => MissilePointer(0xAD61, place)),
            new(ProjectileSpriteDefinitions.SuperMissiles, place => MissilePointer(0xADD5, place)),

            // The wave: one one-piece record per frame.
            new(ProjectileSpriteDefinitions.WaveShots, place => (ushort) (0xAE65 + (place * RecordBytes(1)))),

            new(ProjectileSpriteDefinitions.ChargedWaveShots, place => ChargedWavePointer(0xAF4C, place)),
            new(ProjectileSpriteDefinitions.ChargedIceWaveShots, place => ChargedWavePointer(0xB672, place)),

            new(ProjectileSpriteDefinitions.PlasmaWaveShots, PlasmaWavePointer),

            new(ProjectileSpriteDefinitions.SpazerShots, SpazerPointer),
            new(ProjectileSpriteDefinitions.ChargedSpazerShots, ChargedSpazerPointer),

            // The charged power and ice shots: one four-piece record per frame.
            new(ProjectileSpriteDefinitions.ChargedPowerShots, place => (ushort) (0xEC3E + (place * RecordBytes(4)))),
            new(ProjectileSpriteDefinitions.ChargedIceShots, place => (ushort) (0xED9E + (place * RecordBytes(4)))),

            // The ice beam's shot: one one-piece record per frame.
            new(ProjectileSpriteDefinitions.IceShots, place => (ushort) (0xEDF6 + (place * RecordBytes(1)))),

            new(ProjectileSpriteDefinitions.SpazerStartups, SpazerStartupPointer),
            new(ProjectileSpriteDefinitions.PlasmaStartups, PlasmaStartupPointer),
        };

    /// <summary>
    /// The sprite each timed projectile frame shows, read from the cartridge's projectile records.
    /// </summary>
    /// <param name="bus">The cartridge's address space.</param>
    /// <returns>Each frame's sprite; frames showing the empty record are left out.</returns>
    internal static Dictionary<SamusProjectileFrameId, ProjectileSpriteId> RecordSprites(ISnesAddressSpace bus)
    {
        IImportCartridgeSource cartridge = bus;
        var layout = SamusProjectileListEntries.Read(cartridge);
        // ToDictionary throws if two groups place records at the same address, so every record
        // address across Groups must be distinct.
        var stored = StoredProjectiles().ToDictionary(entry => entry.Key, entry => entry.Value);

        // The composition address is the word two bytes into the record, read in the projectile
        // data bank. record + 2 is cut to 16 bits before it is combined with the bank.
        int AddressAt(int record) =>
            RomDataReader.ReadWordFixedBank(cartridge, SamusSourceDefinitions.ProjectileDataBank.Value | (ushort) (record + 2));

        string Selection(SamusProjectileFrameId frame, int record)
        {
            var at = AddressAt(record);
            // A word of $A117 is taken as the empty record and is not looked up, so it never
            // reaches the error below.
            if (at == 0xA117)
            {
                return EmptySelection;
            }

            // Any other address that no group produces is a hard error.
            if (!stored.TryGetValue(at, out var sprite))
            {
                throw new InvalidDataException($"Timed projectile record {frame} at $93:{record:X4} selects ${at:X4}, which is no projectile composition.");
            }

            // Selections are compared as strings, so no sprite's Name may equal EmptySelection, or
            // an empty frame would match that sprite.
            return sprite.Name;
        }

        var sprites = new Dictionary<SamusProjectileFrameId, ProjectileSpriteId>();
        foreach (var frame in SamusProjectileFrameOrder.Frames)
        {
            var selection = Selection(frame, layout.RecordPosition(frame));
            // Every record position showing the frame must select the same composition. A mix of
            // empty and non-empty records also throws.
            foreach (var position in layout.RecordPositions(frame))
            {
                var other = Selection(frame, position);
                if (other != selection)
                {
                    throw new InvalidDataException($"Timed projectile records showing {frame} store compositions {selection} and {other}.");
                }
            }

            // Frames that show only the empty record get no entry.
            if (selection != EmptySelection)
            {
                // The primary position's address was already checked by Selection, so this lookup
                // cannot miss. Add throws if Frames lists a frame twice.
                sprites.Add(frame, stored[AddressAt(layout.RecordPosition(frame))]);
            }
        }

        return sprites;
    }

    /// <summary>
    /// The bytes one record takes: a two-byte count and five bytes a piece.
    /// </summary>
    /// <param name="parts">The record's piece count.</param>
    /// <returns>Its byte length.</returns>
    private static int RecordBytes(int parts) =>
        2 + (5 * parts);

    /// <summary>
    /// The beam explosion's pointer: two one-piece records, then four-piece records.
    /// </summary>
    /// <param name="phase">The explosion's expansion phase.</param>
    /// <returns>Its pointer.</returns>
    private static ushort BeamExplosionPointer(int phase) =>
        (ushort) (0xABB3 + (System.Math.Min(phase, 2) * RecordBytes(1)) + (System.Math.Max(0, phase - 2) * RecordBytes(4)));

    /// <summary>
    /// The missile explosion's pointer: a one-piece record, then four-piece records.
    /// </summary>
    /// <param name="phase">The explosion's expansion phase.</param>
    /// <returns>Its pointer.</returns>
    private static ushort MissileExplosionPointer(int phase) =>
        (ushort) (0xA7C9 + (phase == 0 ? 0 : RecordBytes(1) + (((phase - 1) * RecordBytes(4)))));

    /// <summary>
    /// A missile's pointer: a two-piece and a three-piece record per pair of poses.
    /// </summary>
    /// <param name="start">The first record's address.</param>
    /// <param name="pose">The pose.</param>
    /// <returns>Its pointer.</returns>
    private static ushort MissilePointer(int start, int pose) =>
        (ushort) (start + ((pose / 2) * (RecordBytes(2) + RecordBytes(3))) + ((pose % 2) * RecordBytes(2)));

    /// <summary>
    /// A charged wave's pointer: two four-piece records, then eight-piece records, with two
    /// four-piece records skipped from place 26 on.
    /// </summary>
    /// <param name="start">The first record's address.</param>
    /// <param name="index">The place.</param>
    /// <returns>Its pointer.</returns>
    private static ushort ChargedWavePointer(int start, int index) =>
        (ushort) (start + (System.Math.Min(index, 2) * RecordBytes(4)) + (System.Math.Max(0, index - 2) * RecordBytes(8)) + (index >= 26 ? 2 * RecordBytes(4) : 0));

    /// <summary>
    /// The bytes one spreading group takes: a seed record, then five records of three times its pieces.
    /// </summary>
    /// <param name="seedParts">The seed record's piece count.</param>
    /// <returns>Its byte length.</returns>
    private static int SpreadGroupBytes(int seedParts) =>
        RecordBytes(seedParts) + (5 * RecordBytes(3 * seedParts));

    /// <summary>
    /// The offset of one phase within a spreading group.
    /// </summary>
    /// <param name="seedParts">The seed record's piece count.</param>
    /// <param name="phase">The phase.</param>
    /// <returns>Its offset.</returns>
    private static int SpreadPhaseOffset(int seedParts, int phase) =>
        phase == 0 ? 0 : RecordBytes(seedParts) + ((phase - 1) * RecordBytes(3 * seedParts));

    /// <summary>
    /// The super missile explosion's pointer: four-piece records, then a twelve-piece and an
    /// eight-piece record.
    /// </summary>
    /// <param name="phase">The explosion's frame.</param>
    /// <returns>Its pointer.</returns>
    private static ushort SuperMissileExplosionPointer(int phase) =>
        (ushort) (0xAA84 + (System.Math.Min(phase, 3) * RecordBytes(4)) + (phase >= 4 ? RecordBytes(12) : 0) + (phase >= 5 ? RecordBytes(8) : 0));

    /// <summary>
    /// The plasma wave shape of one group of five poses, in table order.
    /// </summary>
    /// <param name="group">The group.</param>
    /// <returns>Its shape.</returns>
    private static PlasmaWaveShape PlasmaWaveShapeAt(int group) => group switch
    {
        0 => PlasmaWaveShape.HorizontalShort,
        1 => PlasmaWaveShape.HorizontalLong,
        2 => PlasmaWaveShape.DownRightShort,
        3 => PlasmaWaveShape.DownRightLong,
        4 => PlasmaWaveShape.VerticalShort,
        5 => PlasmaWaveShape.VerticalLong,
        6 => PlasmaWaveShape.HorizontalThick,
        7 => PlasmaWaveShape.DownRightThick,
        8 => PlasmaWaveShape.VerticalThick,
        9 => PlasmaWaveShape.DownLeftThick,
        10 => PlasmaWaveShape.DownLeftShort,
        11 => PlasmaWaveShape.DownLeftLong,
        _ => throw new ArgumentOutOfRangeException(nameof(group)),
    };

    /// <summary>
    /// The plasma wave's pointer, five poses per shape.
    /// </summary>
    /// <param name="index">The pose.</param>
    /// <returns>Its pointer.</returns>
    private static ushort PlasmaWavePointer(int index) =>
        PlasmaWavePointer(PlasmaWaveShapeAt(index / 5), index % 5);

    /// <summary>
    /// A shape's pointer: its first pose is a record of the shape's pieces, each later pose one of
    /// twice as many.
    /// </summary>
    /// <param name="shape">The beam shape.</param>
    /// <param name="phase">The pose.</param>
    /// <returns>Its pointer.</returns>
    private static ushort PlasmaWavePointer(PlasmaWaveShape shape, int phase)
    {
        // Each shape's first record address and its seed record's piece count.
        var (start, parts) = shape switch
        {
            PlasmaWaveShape.HorizontalShort => (0xBC0A, 4),
            PlasmaWaveShape.HorizontalLong => (0xBCC8, 7),
            PlasmaWaveShape.DownRightShort => (0xBE0D, 6),
            PlasmaWaveShape.DownRightLong => (0xBF25, 10),
            PlasmaWaveShape.VerticalShort => (0xC0F1, 4),
            PlasmaWaveShape.VerticalLong => (0xC1AF, 7),
            PlasmaWaveShape.HorizontalThick => (0xC3B2, 7),
            PlasmaWaveShape.DownRightThick => (0xC669, 12),
            PlasmaWaveShape.VerticalThick => (0xC94D, 7),
            PlasmaWaveShape.DownLeftThick => (0xCC04, 12),
            PlasmaWaveShape.DownLeftShort => (0xCE2A, 6),
            PlasmaWaveShape.DownLeftLong => (0xCF42, 10),
            _ => throw new ArgumentOutOfRangeException(nameof(shape)),
        };

        // Phase 0 sits at the start. Each later phase follows the seed record, and each earlier
        // later-phase record holds twice the seed's pieces. DownRightLong (10 pieces) at phase 2
        // gives 52 + 102 = 154.
        return (ushort) (start + (phase == 0 ? 0 : RecordBytes(parts) + ((phase - 1) * RecordBytes(parts * 2))));
    }

    /// <summary>
    /// The plasma startup's pointer: four growth stages per pose, the later two poses of every four
    /// wide.
    /// </summary>
    /// <param name="index">The place.</param>
    /// <returns>Its pointer.</returns>
    private static ushort PlasmaStartupPointer(int index)
    {
        var pose = index / 4;
        var sub = pose % 4;
        var poly = sub >= 2;
        const int sizesPerPart = 154;
        const int polysPerPart = 160;
        // Every four poses span two narrow blocks of 154 bytes and two wide blocks of 160, 628
        // bytes in all. Within a group, sub 0 and 1 start at 0 and 154, sub 2 at 308 and sub 3 at
        // 468. For example, pose 5 (group 1, sub 1) starts at 628 + 154 = 782.
        var poseBase = ((pose / 4) * ((2 * sizesPerPart) + (2 * polysPerPart))) + (System.Math.Min(sub, 2) * sizesPerPart) + (System.Math.Max(0, sub - 2) * polysPerPart);
        // index % 4 picks the growth stage, and all four stages of a pose share one wide flag. A
        // negative index gives a negative remainder and throws here.
        var (stage, wide) = (index % 4) switch
        {
            0 => (PlasmaGrowthStage.Core, poly),
            1 => (PlasmaGrowthStage.Short, poly),
            2 => (PlasmaGrowthStage.Long, poly),
            3 => (PlasmaGrowthStage.Full, poly),
            _ => throw new ArgumentOutOfRangeException(nameof(index)),
        };
        // Wide shapes use fewer pieces than narrow ones at the same stage, and the offset below
        // depends only on this count.
        var pieces = new PlasmaGrowthShape(stage, wide) switch
        {
            (PlasmaGrowthStage.Core, false) => 1,
            (PlasmaGrowthStage.Core, true) => 1,
            (PlasmaGrowthStage.Short, false) => 3,
            (PlasmaGrowthStage.Short, true) => 2,
            (PlasmaGrowthStage.Long, false) => 6,
            (PlasmaGrowthStage.Long, true) => 4,
            (PlasmaGrowthStage.Full, false) => 7,
            (PlasmaGrowthStage.Full, true) => 5,
            _ => throw new ArgumentOutOfRangeException(nameof(index)),
        };
        // This counts as if records of 1 through pieces − 1 pieces precede this one (twice as many
        // when wide), each with its two-byte count. Narrow Short (3 pieces) gives 4 + 5·1·3 = 19;
        // wide Full (5 pieces) gives 8 + 10·10 = 108.
        var offset = ((pieces - 1) * 2) + (5 * (wide ? 2 : 1) * ((pieces - 1) * pieces / 2));
        return (ushort) (0xF0FA + poseBase + offset);
    }

    /// <summary>
    /// The spazer startup's pointer: four phases per group of 124 bytes, with two places skipped
    /// from place 14 on.
    /// </summary>
    /// <param name="index">The place.</param>
    /// <returns>Its pointer.</returns>
    private static ushort SpazerStartupPointer(int index)
    {
        // From place 14 on, two places are skipped, so index 14 maps to position 16, the start of
        // group 4.
        var position = index + (index >= 14 ? 2 : 0);
        var group = position / 4;
        var phase = position % 4;
        // Phases 2 and 3 both use four shapes; phase 3 also skips a further two-piece record
        // below.
        var shapes = phase < 2 ? phase : 4;
        const int partsPerStartup = 2;
        const int elementsPerShape = 5;
        // The phase offsets are 0, 7, 58 and 70 (58 + 12) for phases 0 to 3.
        var maximum = (shapes * partsPerStartup) + (elementsPerShape * shapes * (shapes + 1) / 2);
        if (phase == 3)
        {
            maximum += RecordBytes(2);
        }

        // 4 + 30 + 90 = 124 bytes per group, the size named in the summary. Index 5 (group 1,
        // phase 1) gives $EE12 + 124 + 7.
        var size = (partsPerStartup * 2) + (((5 * 2) + 5) * 2) + ((30 * 2) + 30);
        return (ushort) (0xEE12 + (group * size) + maximum);
    }

    /// <summary>
    /// The spazer's pointer: six poses per group, four groups seeded with four pieces, then groups
    /// seeded with two, one place skipped from place 17 on.
    /// </summary>
    /// <param name="index">The pose.</param>
    /// <returns>Its pointer.</returns>
    private static ushort SpazerPointer(int index)
    {
        // From place 17 on, one place is skipped, so index 17 maps to position 18, the start of
        // group 3.
        var position = index + (index >= 17 ? 1 : 0);
        var group = position / 6;
        var phase = position % 6;
        var seedParts = group < 4 ? 4 : 2;
        // Groups 0 to 3 take 332 bytes each (SpreadGroupBytes(4)) and later groups 172 each. Index
        // 25 maps to position 26, group 4, phase 2, giving $D10E + 4·332 + (12 + 32) = $D10E +
        // 1372.
        return (ushort) (0xD10E + (System.Math.Min(group, 4) * SpreadGroupBytes(4)) + (System.Math.Max(0, group - 4) * SpreadGroupBytes(2)) + SpreadPhaseOffset(seedParts, phase));
    }

    /// <summary>
    /// The charged spazer's pointer: six poses per group, two groups seeded with four pieces, six
    /// with six, then the rest with four.
    /// </summary>
    /// <param name="index">The pose.</param>
    /// <returns>Its pointer.</returns>
    private static ushort ChargedSpazerPointer(int index)
    {
        var group = index / 6;
        var phase = index % 6;
        // Groups 2 to 7 are seeded with six pieces, all others with four.
        var shapes = group >= 2 && group < 8 ? 6 : 4;
        // Groups seeded with six take 492 bytes. Index 13 (group 2, phase 1) gives 2·332 + 32 =
        // 696, so $D8EE + 696.
        var maximum = (Math.Min(group, 2) * SpreadGroupBytes(4)) + (Math.Clamp(group - 2, 0, 6) * SpreadGroupBytes(6)) + (Math.Max(0, group - 8) * SpreadGroupBytes(4)) + SpreadPhaseOffset(shapes, phase);
        return (ushort) (0xD8EE + maximum);
    }

    /// <summary>
    /// Every projectile sprite by its first record's address.
    /// </summary>
    internal static Dictionary<ProjectileSpriteId, ushort> Projectiles() =>
        Groups
            .SelectMany(group => group.Records())
            .DistinctBy(record => record.Value)
            .ToDictionary(record => record.Value, record => record.Key);

    /// <summary>
    /// Every projectile record's address with the sprite it shows.
    /// </summary>
    internal static IEnumerable<KeyValuePair<int, ProjectileSpriteId>> StoredProjectiles() =>
        Groups.SelectMany(group => group.Records())
            .Select(record => KeyValuePair.Create((int) record.Key, record.Value));

    /// <summary>
    /// The flare sprites by their record addresses.
    /// </summary>
    internal static Dictionary<ProjectileSpriteId, ushort> Flares() =>
        FlareGroups
            .SelectMany(group => group.Records())
            .ToDictionary(record => record.Value, record => record.Key);

    /// <summary>
    /// The hit bursts by their cartridge addresses.
    /// </summary>
    internal static Dictionary<ProjectileSpriteId, SnesAddress> HitBursts() =>
        HitBurstGroup.Records().ToDictionary(record => record.Value, record => record.Key);

    /// <summary>
    /// The charge flare record groups, each with the address of its records by place.
    /// </summary>
    private static IReadOnlyList<ProjectileSpriteRecordGroup<ushort>> FlareGroups { get; } =
    [
        new ProjectileSpriteRecordGroup<ushort>(
            [.. ChargeFlareSpriteDefinitions.All.Where(flare => flare.Group == ProjectileSpriteGroup.ChargeFlare)],
            place => (ushort) (0xAB6C + (place * RecordBytes(1)))),
        new ProjectileSpriteRecordGroup<ushort>(
            [.. ChargeFlareSpriteDefinitions.All.Where(flare => flare.Group is ProjectileSpriteGroup.ChargeSparksUpper or ProjectileSpriteGroup.ChargeSparksLower)],
            place => (ushort) (0xA6FD + (place * RecordBytes(3)))),
        new ProjectileSpriteRecordGroup<ushort>(
            [.. ChargeFlareSpriteDefinitions.All.Where(flare => flare.Group is ProjectileSpriteGroup.ChargeRingUpper or ProjectileSpriteGroup.ChargeRingLower)],
            place => (ushort) (0xA8DE + (place * RecordBytes(3)))),
    ];

    /// <summary>
    /// The hit bursts, one four-piece record apiece.
    /// </summary>
    private static ProjectileSpriteRecordGroup<SnesAddress> HitBurstGroup { get; } = new(
        HitBurstSpriteDefinitions.All,
        place => SamusSourceDefinitions.HitBurstSpritemaps.AddWithinBank(place * RecordBytes(4)));
}
