namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>Policy-free installed-key bindings for high-level SRAM file-select cursor states.</summary>
internal static partial class FileSelectItemKeys
{
#pragma warning disable SM1003, SM1005
    /// <summary>
    /// Keys follow declaration order: row A, row B, row C, copy, clear,
    /// then exit. The no-save main table uses the leading A-C and exit keys,
    /// so it materializes no clear transition.
    /// </summary>
    internal static InstalledKeys<FileSelectItem> Installed { get; } = new(new Dictionary<FileSelectItem, string>
    {
        [FileSelectItem.SlotA] = "SlotA",
        [FileSelectItem.SlotB] = "SlotB",
        [FileSelectItem.SlotC] = "SlotC",
        [FileSelectItem.Copy] = "Copy",
        [FileSelectItem.Clear] = "Clear",
        [FileSelectItem.Exit] = "Exit",
    });
#pragma warning restore SM1003, SM1005
}
