using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace SuperMetroid.Core.Saves;

/// <summary>
/// The story progress of the profile a save file holds.
/// </summary>
[StateGraph("SuperMetroid.Core.Saves.SaveFileHistoryKeys")]
public enum SaveFileHistory
{
    /// <summary>No story progress worth keeping.</summary>
    None,

    /// <summary>
    /// The game was completed. A file holding this stamps the selection
    /// screen so the player sees the game is complete even after new-game
    /// overwrites this profile.
    /// </summary>
    GameCompleted,

    /// <summary>
    /// The game powered on and found no valid save, but created one. A fresh
    /// new-game file finds that valid save, so a file holding this means the
    /// game restarted before any progress was made.
    /// </summary>
    PowerOnFoundNoValidSave
}

/// <summary>
/// Owns the <see cref="SaveFileHistory" /> spellings: the enum's member names.
/// </summary>
internal static partial class SaveFileHistoryKeys
{
    /// <summary>The <see cref="SaveFileHistory" /> spellings.</summary>
    internal static InstalledKeys<SaveFileHistory> Installed { get; } =
        new(new Dictionary<SaveFileHistory, string>
        {
            [SaveFileHistory.None] = "None",
            [SaveFileHistory.GameCompleted] = "GameCompleted",
            [SaveFileHistory.PowerOnFoundNoValidSave] = "PowerOnFoundNoValidSave"
        });
}

/// <summary>
/// Writes a <see cref="SaveFileHistory" /> member name and reads it back.
/// </summary>
/// <remarks>
/// The spoken spelling is the enum's member name itself, so a new member is
/// spelled by declaring it. A spelling matching no member is a
/// <see cref="JsonException" />, so a typo is never a story the game did not
/// make -- it fails the read.
/// </remarks>
internal sealed class SaveFileHistoryJsonConverter() :
    SaveKeyJsonConverter<SaveFileHistory>(SaveFileHistoryKeys.Installed);
