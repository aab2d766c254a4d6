using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Samus;

using System.IO;
using System.Linq;

/// <summary>
/// Converts item records between the typed progression model and the equipment words ROM code reads back.
/// </summary>
public static partial class SamusEquipmentWordCodec
{
    private const ushort UnusedItemBit = 0x0010;

    // Each power-up owns exactly one bit in its equipment word.
    private static readonly ItemBit[] ItemBits =
    [
        new ItemBit(SamusEquipmentFlags.GrappleBeam, 0x0001),
        new ItemBit(SamusEquipmentFlags.SpeedBooster, 0x0002),
        new ItemBit(SamusEquipmentFlags.VariaSuit, 0x0004),
        new ItemBit(SamusEquipmentFlags.GravitySuit, 0x0008),
        new ItemBit(SamusEquipmentFlags.SpaceJump, 0x0020),
        new ItemBit(SamusEquipmentFlags.MorphBall, 0x0100),
        new ItemBit(SamusEquipmentFlags.Bombs, 0x0200),
        new ItemBit(SamusEquipmentFlags.SpringBall, 0x1000),
        new ItemBit(SamusEquipmentFlags.ScrewAttack, 0x2000),
        new ItemBit(SamusEquipmentFlags.HiJumpBoots, 0x4000),
        new ItemBit(SamusEquipmentFlags.XrayScope, 0x8000),
    ];

    // Each beam owns exactly one bit in its equipment word.
    private static readonly BeamBit[] BeamBits =
    [
        new BeamBit(SamusBeamFlags.Ice, 0x0001),
        new BeamBit(SamusBeamFlags.Wave, 0x0002),
        new BeamBit(SamusBeamFlags.Spazer, 0x0004),
        new BeamBit(SamusBeamFlags.Plasma, 0x0008),
        new BeamBit(SamusBeamFlags.Charge, 0x1000),
    ];

    /// <summary>
    /// Static fields initialise in textual order, so this must stay below ItemBits; moved above it,
    /// Aggregate would see a null array. The mask leaves out UnusedItemBit, so the save-data path
    /// clears that bit too.
    /// </summary>
    private static readonly ushort ItemWordBits = ItemBits.Aggregate(
        (ushort)0,
        static (bits, entry) => (ushort)(bits | entry.Bit));

    /// <summary>
    /// The beam bits total 0x100F, so FromSavedBeamWord keeps only those bits.
    /// </summary>
    private static readonly ushort BeamWordBits = BeamBits.Aggregate(
        (ushort)0,
        static (bits, entry) => (ushort)(bits | entry.Bit));

    /// <summary>
    /// Derives the collected-item word the running game reads back from the item records.
    /// </summary>
    public static ushort ToEquipmentWord(this SamusEquipmentFlags items)
    {
        // Flags with no table entry are dropped, and None yields 0.
        ushort equipment = 0;
        foreach (var entry in ItemBits)
        {
            if ((items & entry.Item) != SamusEquipmentFlags.None)
            {
                equipment |= entry.Bit;
            }
        }

        return equipment;
    }

    /// <summary>
    /// Converts a collected-item word back into item records.
    /// </summary>
    /// <exception cref="InvalidDataException">The word sets a bit that records no item.</exception>
    internal static SamusEquipmentFlags FromEquipmentWord(ushort word)
    {
        var items = SamusEquipmentFlags.None;
        // Seeding with UnusedItemBit lets a word carrying 0x0010 pass the check, though that bit
        // yields no item and ToEquipmentWord never writes it back.
        var knownBits = UnusedItemBit;
        foreach (var entry in ItemBits)
        {
            if ((word & entry.Bit) != 0)
            {
                items |= entry.Item;
            }

            knownBits |= entry.Bit;
        }

        // The known item bits total 0xF33F, so only 0x0CC0 can trip this: 0x0410 throws, naming
        // 0x0400.
        if ((word & (ushort)~knownBits) != 0)
        {
            throw new InvalidDataException(
                $"Equipment word ${word:X4} sets bits ${word & (ushort)~knownBits:X4}, which record no item.");
        }

        return items;
    }

    /// <summary>
    /// Converts a save slot's collected-item word into item records, ignoring bits that record no item.
    /// </summary>
    public static SamusEquipmentFlags FromSavedEquipmentWord(ushort word) => FromEquipmentWord((ushort)(word & ItemWordBits));

    /// <summary>
    /// Converts a save slot's equipped-beam word into beam records, ignoring the unused bits.
    /// </summary>
    public static SamusBeamFlags FromSavedBeamWord(ushort word) => FromBeamWord((ushort)(word & BeamWordBits));

    /// <summary>
    /// Converts an equipped-beam word back into beam records.
    /// </summary>
    /// <exception cref="InvalidDataException">The word sets a bit that records no beam.</exception>
    internal static SamusBeamFlags FromBeamWord(ushort word)
    {
        var beams = SamusBeamFlags.None;
        foreach (var entry in BeamBits)
        {
            if ((word & entry.Bit) != 0)
            {
                beams |= entry.Beam;
            }
        }

        // With a 0x100F mask, a beam word of 0x1010 throws, naming 0x0010.
        if ((word & (ushort)~BeamWordBits) != 0)
        {
            throw new InvalidDataException(
                $"Beam word ${word:X4} sets bits ${word & (ushort)~BeamWordBits:X4}, which record no beam.");
        }

        return beams;
    }

    /// <summary>
    /// Derives the equipped-beam word the running game reads back from the beam records.
    /// </summary>
    public static ushort ToEquipmentWord(this SamusBeamFlags beams)
    {
        // Flags with no table entry are dropped, and None yields 0.
        ushort equipment = 0;
        foreach (var entry in BeamBits)
        {
            if ((beams & entry.Beam) != SamusBeamFlags.None)
            {
                equipment |= entry.Bit;
            }
        }

        return equipment;
    }

    private readonly record struct ItemBit(SamusEquipmentFlags Item, ushort Bit);

    private readonly record struct BeamBit(SamusBeamFlags Beam, ushort Bit);
}
