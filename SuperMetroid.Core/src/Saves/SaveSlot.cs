namespace SuperMetroid.Core.Saves;

/// <summary>
/// The three save files, A to C; their values are the slot indexes 0 to 2 of SaveSlots.All.
/// </summary>
public enum SaveSlot
{
    A,
    B,
    C,
}
