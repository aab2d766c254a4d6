/*
 * Maps each of the three save slots to its one-letter key string.
 */
namespace SuperMetroid.Core.Saves;

internal static partial class SaveSlotKeys
{
    internal static InstalledKeys<SaveSlot> Installed { get; } = new(new Dictionary<SaveSlot, string>
    {
        [SaveSlot.A] = "A",
        [SaveSlot.B] = "B",
        [SaveSlot.C] = "C"
    });
}
