namespace SuperMetroid.Core.Frontend.Ending.Artwork;

using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;

// =============================================================================
// CreditsRollLines.cs
// The credit roles laid out as rows at absolute scroll positions.
// =============================================================================

/// <summary>
/// The credit rows, each placed at its absolute vertical position in the roll.
/// </summary>
public static partial class CreditsRollLines
{
    /// <summary>
    /// Blank space after the last row, counted into the roll's total length.
    /// </summary>
    private const int TrailingSpace = 280;

    /// <summary>
    /// Layout throws unless the rows plus TrailingSpace come to exactly this, so the last row must
    /// end at 3880 (4160 - 280).
    /// </summary>
    private const int ExpectedLength = 4160;

    /// <summary>The scroll position at which the roll finishes.</summary>
    public static int FinishingScroll => 4168;

    /// <summary>
    /// Built once in the static initialiser, so a length mismatch or an undefined style surfaces as
    /// a TypeInitializationException on first use of the class.
    /// </summary>
    public static ImmutableArray<CreditsRollLine> Lines { get; } = Layout();

    /// <summary>Pixel height of a row in the given style.</summary>
    public static int HeightOf(CreditsLineStyle style) => style switch
    {
        CreditsLineStyle.Small => CreditsRollDefinitions.SmallLineHeight,
        CreditsLineStyle.Large => CreditsRollDefinitions.LargeLineHeight,
        _ => throw new ArgumentOutOfRangeException(nameof(style), style, "Undefined credits line style."),
    };

    /// <summary>
    /// Each row's gap comes before it, so top is the row's upper edge. Example: a Large row with no
    /// gap sits at 0 and ends at 16; a Small row after it with a gap of 8 sits at 24.
    /// </summary>
    private static ImmutableArray<CreditsRollLine> Layout()
    {
        IReadOnlyList<CreditsLineDefinition> definitions = CreditsRoles.Lines;
        // Capacity equals the definition count and one row is added per definition, which
        // MoveToImmutable requires.
        ImmutableArray<CreditsRollLine>.Builder builder = ImmutableArray.CreateBuilder<CreditsRollLine>(definitions.Count);
        int top = 0;
        foreach (CreditsLineDefinition definition in definitions)
        {
            top += definition.SpaceBefore;
            int height = HeightOf(definition.Style);
            builder.Add(new CreditsRollLine(definition, top, height));
            top += height;
        }

        int total = top + TrailingSpace;
        if (total != ExpectedLength)
        {
            throw new InvalidDataException($"The credits roll lays out {total} pixels, not {ExpectedLength}.");
        }

        return builder.MoveToImmutable();
    }
}
