using System.IO;

namespace SuperMetroid.Core.Saves;

/// <summary>The savefile format on disk: a human-readable <c>.save.json</c> holding the slots, the selected one and the history.</summary>
public static partial class GameSaveJsonFormat
{
    /// <summary>The revision this build writes and reads.</summary>
    public const int SchemaVersion = 17;

    /// <summary>The file extension of a savefile.</summary>
    public const string FileExtension = ".save.json";

    /// <summary>The slot's stable file key.</summary>
    public static string SlotKey(SaveSlot slot) => SaveSlotKeys.Installed.Of(slot);

    /// <summary>The slot a stable key names. Throws a located refusal for anything that names no slot.</summary>
    public static SaveSlot SlotNamed(string key) =>
        SaveSlotKeys.Installed.TryParse(key, out SaveSlot slot)
            ? slot
            : throw new InvalidDataException($"'{key}' names no save slot; a slot is named A, B or C");
}
