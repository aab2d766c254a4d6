/*
 * Lists the three save slots, in A, B, C order.
 */
namespace SuperMetroid.Core.Saves;

public static partial class SaveSlots
{
    public static IReadOnlyList<SaveSlot> All { get; } = [SaveSlot.A, SaveSlot.B, SaveSlot.C];
}
