using System.Collections.Frozen;
using System.Collections.Immutable;

using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>Pure logical order for blank files, populated files, and copy confirmation.</summary>
internal static partial class FileSelectItemRows
{
    /// <summary>Rows and wrap for an empty or populated save browser.</summary>
    internal static MenuRowOrder<FileSelectItem> Main(bool hasAnySave) =>
        hasAnySave ? MainWithData : MainEmpty;

    /// <summary>Populated save browser is the sole copy/clear table. It has no blank-file target.</summary>
    internal static MenuRowOrder<FileSelectItem> MainWithData { get; } = new(
    [
        FileSelectItem.SlotA,
        FileSelectItem.SlotB,
        FileSelectItem.SlotC,
        FileSelectItem.Copy,
        FileSelectItem.Clear,
        FileSelectItem.Exit,
    ]);

    /// <summary>Blank save directory offers the three rows and exit without materializing copy/clear.</summary>
    internal static MenuRowOrder<FileSelectItem> MainEmpty { get; } = new(
    [
        FileSelectItem.SlotA,
        FileSelectItem.SlotB,
        FileSelectItem.SlotC,
        FileSelectItem.Exit,
    ]);

    /// <summary>Source and destination selection ignores copy/clear and exits the contextual table.</summary>
    internal static MenuRowOrder<FileSelectItem> Data { get; } = new(
    [
        FileSelectItem.SlotA,
        FileSelectItem.SlotB,
        FileSelectItem.SlotC,
        FileSelectItem.Exit,
    ]);

    /// <summary>Yes column remains leftmost for both confirmations.</summary>
    internal static MenuRowOrder<YesNoChoice> Confirmation { get; } = new(
    [
        YesNoChoice.Yes,
        YesNoChoice.No,
    ]);

    /// <summary>
    /// Built on first read through the field keyword and reused afterwards. It covers slots A, B
    /// and C only.
    /// </summary>
    private static IdentityTable<SaveSlot, FileSelectItem> ForSaveSlotBySlot => field ??= new(new Dictionary<SaveSlot, FileSelectItem>
    {
        [SaveSlot.A] = FileSelectItem.SlotA,
        [SaveSlot.B] = FileSelectItem.SlotB,
        [SaveSlot.C] = FileSelectItem.SlotC,
    });

    /// <summary>
    /// Mirrors SlotsByItem: slot A gives row SlotA, B gives SlotB and C gives SlotC.
    /// </summary>
    internal static FileSelectItem ForSaveSlot(SaveSlot slot) => ForSaveSlotBySlot[slot];

    /// <summary>
    /// Only the three save rows have entries, so Copy, Clear and Exit map to no slot.
    /// </summary>
    private static FrozenDictionary<FileSelectItem, SaveSlot> SlotsByItem => field ??= new Dictionary<FileSelectItem, SaveSlot>
    {
        [FileSelectItem.SlotA] = SaveSlot.A,
        [FileSelectItem.SlotB] = SaveSlot.B,
        [FileSelectItem.SlotC] = SaveSlot.C,
    }.ToFrozenDictionary();

    /// <summary>
    /// Returns false for Copy, Clear and Exit and leaves slot at its default value, so callers must
    /// check the result before using slot.
    /// </summary>
    internal static bool TryGetSaveSlot(FileSelectItem item, out SaveSlot slot) => SlotsByItem.TryGetValue(item, out slot);
}
