using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Artwork;

#pragma warning disable SYSLIB1224
/// <summary>Stored form of one colour-key entry.</summary>
public sealed partial record class InstalledColourKeyDocument
{
    /// <summary>Colour in its installed text form.</summary>
    public required string Colour { get; init; }

    /// <summary>Recolour region the colour belongs to.</summary>
    public required int Region { get; init; }

    /// <summary>Creates the stored form of a colour key.</summary>
    internal static InstalledColourKeyDocument Of(ColourKey key)
    {
        return new InstalledColourKeyDocument
        {
            Colour = InstalledColourText.Format(key.Colour),
            Region = key.Region
        };
    }

    /// <summary>Converts the stored entry back to a colour key.</summary>
    internal ColourKey ToKey(string context)
    {
        // Only the region is checked here. The colour text goes to the parser with the same
        // context.
        if (Region < 0)
            throw new InvalidDataException($"{context} names recolour region {Region}, below zero.");
        return new ColourKey(InstalledColourText.Parse(Colour, context), Region);
    }

}

/// <summary>A checked grid of installed colours, grouped in rows of equal length.</summary>
internal sealed partial class InstalledColourRows
{
    private readonly RgbColor[][] rows;

    /// <summary>Creates a single-row grid from installed colours.</summary>
    internal InstalledColourRows(RgbColor[] row, int colours, string label)
        : this([row], 1, colours, label)
    {
    }

    /// <summary>Creates a contiguous installed colour grid.</summary>
    internal InstalledColourRows(RgbColor[][] rows, int rowCount, int coloursPerRow, string label)
    {
        // The outer length is checked first, so rows[r] in the loop below stays in bounds.
        if (rows.Length != rowCount)
            throw new InvalidDataException($"{label} requires {rowCount} rows of installed colours.");
        // The outer array and each row are new copies, so later changes to the caller's arrays
        // never alter this checked grid.
        this.rows = new RgbColor[rowCount][];
        for (int r = 0; r < rowCount; r++)
        {
            // Every row must match exactly, so the grid stays rectangular and ColoursPerRow holds
            // for all rows.
            if (rows[r].Length != coloursPerRow)
                throw new InvalidDataException($"{label} row {r} requires {coloursPerRow} installed colours.");
            this.rows[r] = (RgbColor[])rows[r].Clone();
        }
        ColoursPerRow = coloursPerRow;
    }

    /// <summary>Number of installed rows.</summary>
    internal int RowCount => rows.Length;

    /// <summary>Colours in each installed row.</summary>
    internal int ColoursPerRow { get; }

    /// <summary>Installed-row colour at an exact row and colour index.</summary>
    internal RgbColor Colour(int row, int colour)
    {
        // The unsigned casts turn a negative index into a large value, so one comparison rejects
        // indexes below zero and past the end.
        if ((uint)row >= (uint)rows.Length)
            throw new ArgumentOutOfRangeException(nameof(row));
        if ((uint)colour >= (uint)ColoursPerRow)
            throw new ArgumentOutOfRangeException(nameof(colour));
        return rows[row][colour];
    }

    /// <summary>Row-zero installed colour at an exact colour index.</summary>
    internal RgbColor Colour(int colour) => Colour(0, colour);
}
#pragma warning restore SYSLIB1224
