/*
 * Builds a SamusProjectileListLayout that holds, for each defined projectile list, its start, the
 * word read two bytes before that start, and a record count. The count is found by scanning
 * forward from the start in fixed 8-byte steps.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

// The word immediately before each list is read with it; each list counts its timed records
// up to an end instruction or the start of the next list.
internal static partial class SamusProjectileListEntries
{
    internal static SamusProjectileListLayout Read(IImportCartridgeSource cartridge) => new(SamusProjectileListEntryDefinitions.Entries.ToDictionary(
            static entry => entry.Key,
            entry => new SamusProjectileListLayout.ListPosition(
                entry.Value,
                Word(cartridge, entry.Value - 2),
                RecordCount(cartridge, entry.Value))));

    /// <summary>
    /// Counting starts at the entry and stops at the first end instruction or at another list's
    /// start. The entry itself is never treated as a boundary, so a list whose first word is an end
    /// instruction counts 0.
    /// </summary>
    private static int RecordCount(IImportCartridgeSource cartridge, int entry)
    {
        var listStarts = SamusProjectileListEntryDefinitions.Entries.Values.ToHashSet();
        var count = 0;

        // The checked cast throws OverflowException if stepping passes 0xFFFF before any stop is
        // reached.
        for (var candidate = entry; candidate == entry || !listStarts.Contains(checked((ushort)candidate)); candidate += 8)
        {
            if (!OpensTimedRecord(Word(cartridge, candidate)))
            {
                break;
            }

            count++;
        }

        return count;
    }

    private static bool OpensTimedRecord(int word)
        => !SamusProjectileListEntryDefinitions.EndInstructions.Contains(word);

    /// <summary>
    /// Only the low 16 bits of address survive the cast before the bank value is ORed in.
    /// </summary>
    private static ushort Word(IImportCartridgeSource cartridge, int address)
        => CartridgeWordReads.ReadCartridgeWord(cartridge, SamusSourceDefinitions.ProjectileDataBank.Value | (ushort)address);
}
