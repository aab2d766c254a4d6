using System.IO;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
///     One colour substitution of an installed artwork document: the colour it acts on, the recolour region it acts on it
///     in, and the colour written in its place. It mirrors a <see cref="KeyedSubstitution" /> as writable text.
/// </summary>
/// <remarks>
///     The region is only written when it is nonzero, so a document that never uses a region other than zero leaves it out
///     of every entry.
/// </remarks>
public sealed partial record InstalledColourSubstitutionDocument
{
    public required string Colour { get; init; }

    /// <summary>
    /// A region of zero is left out when written, and an entry without one reads back as zero, so
    /// both forms mean the same entry.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public int Region { get; init; }

    public required string Shows { get; init; }

    internal static InstalledColourSubstitutionDocument Of(KeyedSubstitution substitution) =>
        new()
        {
            Colour = InstalledColourText.Format(substitution.Replaced.Colour),
            Region = substitution.Replaced.Region,
            Shows = InstalledColourText.Format(substitution.Shown),
        };

    /// <summary>
    /// The context names the entry in error messages.
    /// </summary>
    internal KeyedSubstitution ToSubstitution(string context)
    {
        // Only a region written out explicitly can be negative, because a missing one reads as
        // zero.
        if (Region < 0)
            throw new InvalidDataException($"{context} names recolour region {Region}, below zero.");
        return new KeyedSubstitution(new ColourKey(InstalledColourText.Parse(Colour, context), Region),
            InstalledColourText.Parse(Shows, context));
    }
}
