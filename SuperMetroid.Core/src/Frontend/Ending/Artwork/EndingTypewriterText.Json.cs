/*
 * Holds one language's ending typewriter lines and color, read from a JSON object whose color_code
 * number and five string-array sections fill the record. Load parses the file and normalizes each
 * section through Lines. CharactersOf then turns a sequence's lines into per-character grid
 * positions, with a color that ColorOf picks, and EndingTypewriter copies them as its reveal
 * order.
 */
using System;
using System.Text.Json;
using System.Text.Json.Nodes;
using SuperMetroid.Core.Maths;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>One language's installed ending typewriter text.</summary>
public sealed record EndingTypewriterText
{
    public required TextColor Color { get; init; }
    public required IReadOnlyList<string> AboutSuperMetroidPart1 { get; init; }
    public required IReadOnlyList<string> AboutSuperMetroidPart2 { get; init; }
    public required IReadOnlyList<string> Thanks { get; init; }
    public required IReadOnlyList<string> AndYouOnly { get; init; }
    public required IReadOnlyList<string> RomancingSaSaREnd { get; init; }

    /// <summary>Loads committed typewriter doctext from the game-resource JSON file.</summary>
    /// <param name="path">Resource file to read.</param>
    /// <returns>Typed typewriter text.</returns>
    public static EndingTypewriterText Load(string path)
    {
        // A file that parses to JSON null throws here. A root that is not an object throws from
        // AsObject instead.
        var root = JsonNode.Parse(File.ReadAllText(path))?.AsObject()
            ?? throw new InvalidDataException($"Ending typewriter text root in {path} is missing or not an object.");
        // The code is read as a long and narrowed under checked, so a value outside int range
        // throws OverflowException rather than wrapping. A missing color_code key fails at
        // GetValue.
        var color = TextColor.FromCode(checked((int)root["color_code"]!.GetValue<long>()));
        return new EndingTypewriterText
        {
            Color = color,
            AboutSuperMetroidPart1 = Lines(root["about_super_metroid_part_1"]),
            AboutSuperMetroidPart2 = Lines(root["about_super_metroid_part_2"]),
            Thanks = Lines(root["thanks"]),
            AndYouOnly = Lines(root["and_you_only"]),
            RomancingSaSaREnd = Lines(root["romancing_sasa_r_end"]),
        };
    }

    /// <summary>Returns every deterministically placed upper-case text character.</summary>
    public IEnumerable<EndingTextCharacter> CharactersOf(EndingTextSequence sequence)
    {
        var lines = sequence.Lines(this);
        var style = ColorOf(sequence);
        for (var row = 0; row < lines.Count; row++)
        {
            var line = lines[row];
            // Overlong lines are rejected rather than wrapped, so every column index stays inside
            // the layout's column count.
            if (line.Length > EndingResultTextLayout.ColumnCount)
            {
                throw new InvalidDataException($"Ending typewriter line {row} has {line.Length} characters.");
            }

            for (var column = 0; column < line.Length; column++)
            {
                // Characters are yielded row by row, left to right, spaces included, and that
                // order is the order the typewriter reveals them.
                yield return new EndingTextCharacter(column, row, line[column], style);
            }
        }
    }

    /// <summary>Returns the serialized color of one sequence's glyph role.</summary>
    public ColorLaunchSettingsColor ColorOf(EndingTextSequence sequence)
        => sequence == EndingTextSequence.RomancingSaSaREnd ? Color.End : Color.Normal;

    private static IReadOnlyList<string> Lines(JsonNode? node)
    {
        // Each entry must be a string. Embedded CRLF and LF each become one space, so one JSON
        // entry fills exactly one row.
        var array = ((node as JsonArray) ?? throw new InvalidDataException("Ending typewriter section is missing."))
            .Select(item => (item?.GetValue<string>() ?? throw new InvalidDataException("Ending typewriter line is null."))
                .Replace("\r\n", " ", StringComparison.Ordinal)
                .Replace('\n', ' '))
            .ToArray();
        // An empty section throws, so every loaded sequence has at least one row for CharactersOf
        // to place.
        if (array.Length == 0)
        {
            throw new InvalidDataException("An ending typewriter section has no lines.");
        }

        return array;
    }
}
