/*
 * Reads and writes the host's settings as INI text. Parse folds every Name=value line into one
 * case-insensitive table keyed by section and name, then builds HostOptions from it, taking each
 * missing key's value from a fresh HostOptions. Format writes the same keys back under [Host] and
 * [Game]. Read and Write only add the file around them, and a missing file reads as all defaults.
 * Any value that will not parse throws InvalidDataException, so one bad line rejects the whole
 * file.
 */
using System.Globalization;
using System.IO;
using SuperMetroid.Core.Map;

namespace SuperMetroid.Diagnostics.Configuration;

/// <summary>
/// The settings file: <see cref="HostOptions" /> as an INI text, the host's own settings under
/// [Host] and the player-facing options under [Game], one <c>Name=value</c> line each.
/// </summary>
public static partial class HostOptionsIni
{
    /// <summary>The options a settings file holds; a missing file or line keeps the default.</summary>
    public static HostOptions Read(string path) =>
        File.Exists(path) ? Parse(File.ReadAllLines(path)) : new HostOptions();

    /// <summary>
    /// Replaces the whole file, so comments and unknown keys from an earlier file are not kept.
    /// </summary>
    public static void Write(HostOptions options, string path) => File.WriteAllLines(path, Format(options));

    public static HostOptions Parse(IEnumerable<string> lines)
    {
        // Keys look like "Host.AudioEnabled" and ignore case, so "[host]" with "audioenabled=true"
        // still matches; a repeated key keeps its last value.
        var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        // Lines before any section header get keys like ".AudioEnabled", which nothing reads, so
        // they are ignored.
        var section = "";
        foreach (var raw in lines)
        {
            var line = raw.Trim();
            if (line.Length == 0 || line[0] is ';' or '#')
                continue;
            if (line[0] == '[' && line[^1] == ']')
            {
                section = line[1..^1].Trim();
                continue;
            }
            var equals = line.IndexOf('=');
            // Only the first '=' splits the line, so a value may itself hold '='; a line with no
            // '=' or an empty name throws.
            if (equals <= 0)
                throw new InvalidDataException($"Settings line '{raw}' is not Name=value.");
            values[section + "." + line[..equals].Trim()] = line[(equals + 1)..].Trim();
        }

        var defaults = new HostOptions();
        var game = defaults.Game;
        // An empty EndingTimeOverrideMinutes value, which Format writes for null, falls back to
        // the default instead of being parsed. MapReveal must name a defined member, because
        // Enum.TryParse also accepts numbers such as "7". GitHubErrorRepository is taken as
        // written, so an empty value gives an empty string, not the default.
        return new HostOptions
        {
            AudioEnabled = Flag(values, "Host.AudioEnabled", defaults.AudioEnabled),
            MasterVolumePercent = Number(values, "Host.MasterVolumePercent", defaults.MasterVolumePercent),
            DoorTransitionAutosave = Flag(values, "Host.DoorTransitionAutosave", defaults.DoorTransitionAutosave),
            ReportErrorsToGitHub = Flag(values, "Host.ReportErrorsToGitHub", defaults.ReportErrorsToGitHub),
            GitHubErrorRepository = values.GetValueOrDefault("Host.GitHubErrorRepository", defaults.GitHubErrorRepository),
            Game = new SuperMetroidGameOptions
            {
                SkipOpeningCinematic = Flag(values, "Game.SkipOpeningCinematic", game.SkipOpeningCinematic),
                Invincibility = Flag(values, "Game.Invincibility", game.Invincibility),
                InfiniteAmmo = Flag(values, "Game.InfiniteAmmo", game.InfiniteAmmo),
                GrantAllEquipment = Flag(values, "Game.GrantAllEquipment", game.GrantAllEquipment),
                UnlockTourian = Flag(values, "Game.UnlockTourian", game.UnlockTourian),
                ResetBossesOnLoad = Flag(values, "Game.ResetBossesOnLoad", game.ResetBossesOnLoad),
                PreventEscapeTimeout = Flag(values, "Game.PreventEscapeTimeout", game.PreventEscapeTimeout),
                EndingTimeOverrideMinutes = values.TryGetValue("Game.EndingTimeOverrideMinutes", out var minutes) && minutes.Length > 0
                    ? Number(values, "Game.EndingTimeOverrideMinutes", 0)
                    : game.EndingTimeOverrideMinutes,
                MapReveal = values.TryGetValue("Game.MapReveal", out var reveal)
                    ? Enum.TryParse(reveal, true, out MapRevealMode mode) && Enum.IsDefined(mode)
                        ? mode
                        : throw new InvalidDataException($"Settings value MapReveal={reveal} names no map reveal mode.")
                    : game.MapReveal,
            },
        };
    }

    public static IEnumerable<string> Format(HostOptions options)
    {
        var game = options.Game;
        // Booleans print as True or False, which bool.TryParse in Flag reads back regardless of
        // case. The volume uses the invariant culture so Number can parse it, and a null minutes
        // override prints as nothing after '='.
        return
        [
            "[Host]",
            $"AudioEnabled={options.AudioEnabled}",
            $"MasterVolumePercent={options.MasterVolumePercent.ToString(CultureInfo.InvariantCulture)}",
            $"DoorTransitionAutosave={options.DoorTransitionAutosave}",
            $"ReportErrorsToGitHub={options.ReportErrorsToGitHub}",
            $"GitHubErrorRepository={options.GitHubErrorRepository}",
            "",
            "[Game]",
            $"SkipOpeningCinematic={game.SkipOpeningCinematic}",
            $"Invincibility={game.Invincibility}",
            $"InfiniteAmmo={game.InfiniteAmmo}",
            $"GrantAllEquipment={game.GrantAllEquipment}",
            $"UnlockTourian={game.UnlockTourian}",
            $"ResetBossesOnLoad={game.ResetBossesOnLoad}",
            $"PreventEscapeTimeout={game.PreventEscapeTimeout}",
            $"EndingTimeOverrideMinutes={game.EndingTimeOverrideMinutes?.ToString(CultureInfo.InvariantCulture)}",
            $"MapReveal={game.MapReveal}",
        ];
    }

    /// <summary>
    /// A missing key takes the fallback, but a present one must parse, so an empty value throws.
    /// </summary>
    private static bool Flag(Dictionary<string, string> values, string name, bool fallback) =>
        !values.TryGetValue(name, out var text) ? fallback
        : bool.TryParse(text, out var flag) ? flag
        : throw new InvalidDataException($"Settings value {name}={text} is not true or false.");

    /// <summary>
    /// NumberStyles.Integer allows a sign and surrounding white space but no group separators; a
    /// value outside the int range fails TryParse and throws.
    /// </summary>
    private static int Number(Dictionary<string, string> values, string name, int fallback) =>
        !values.TryGetValue(name, out var text) ? fallback
        : int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? number
        : throw new InvalidDataException($"Settings value {name}={text} is not a whole number.");
}
