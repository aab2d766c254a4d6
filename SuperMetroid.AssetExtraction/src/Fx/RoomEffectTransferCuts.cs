namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>Where each room-effect transfer's repetition begins: the rows that repeat down to the transfer's end.</summary>
internal static partial class RoomEffectTransferCuts
{
    /// <summary>A transfer row's words.</summary>
    private const int RowWords = 32;

    /// <summary>The atmosphere transfers' leading rows that are not shown.</summary>
    private const int AtmosphereHiddenRows = 1;
    /// <summary>A tile's height in pixels.</summary>
    private const int RowPixels = 8;
    /// <summary>The row of a liquid's surface.</summary>
    internal const int SurfaceRow = 7;

    /// <summary>One liquid transfer's whole height is its surface plus its repeating body.</summary>
    /// <param name="words">The transfer's rows, 32 words each, starting at its first.</param>
    /// <returns>Where its body starts, and how many rows it holds.</returns>
    /// <exception cref="InvalidDataException"><paramref name="words"/> is no whole number of rows, or never repeats its tail.</exception>
    internal static LiquidTransferRows Liquid(ReadOnlySpan<ushort> words)
    {
        // Throws on an empty transfer or one that is not whole 32-word rows.
        var rows = Rows(words);
        // The surface is always at least one row. The smallest surface wins, and for it the
        // smallest period.
        for (var first = 1; first < rows; first++)
            for (var period = 1; 2 * period <= rows - first; period++)
                if (RepeatsDown(words, first, period, rows))
                    return new LiquidTransferRows(first, period);
        // Always reached with fewer than 3 rows, since one surface row and two one-row periods are
        // the least that can match.
        throw new InvalidDataException(
            "A liquid's transfer has no body: no run of its rows repeats to its end."
        );
    }

    /// <summary>Where an atmosphere's transfer's shown rows start: after its leading hidden row.</summary>
    /// <param name="words">The transfer's rows, 32 words each, starting at its first.</param>
    /// <returns>The first shown row.</returns>
    internal static int AtmosphereFirstRow(ReadOnlySpan<ushort> words)
    {
        // A transfer needs at least two rows, because the first one is hidden.
        if (Rows(words) <= AtmosphereHiddenRows)
            throw new InvalidDataException("An atmosphere's transfer holds no row it shows.");
        return AtmosphereHiddenRows;
    }

    /// <summary>Its whole rows, when it holds some.</summary>
    /// <param name="words">The transfer's rows, 32 words each, starting at its first.</param>
    /// <returns>Its rows' count.</returns>
    private static int Rows(ReadOnlySpan<ushort> words)
    {
        if (words.IsEmpty || words.Length % RowWords != 0)
            throw new InvalidDataException(
                $"A room effect's transfer is whole rows of {RowWords} words."
            );
        return words.Length / RowWords;
    }

    /// <summary>Whether each row from <paramref name="first"/> plus <paramref name="period"/> on repeats the row
    /// <paramref name="period"/> rows above it, down to <paramref name="rows"/>.</summary>
    /// <param name="words">The transfer's rows, 32 words each, starting at its first.</param>
    /// <param name="first">The first row a repetition could begin at.</param>
    /// <param name="period">The repetition's length.</param>
    /// <param name="rows">The transfer's own rows.</param>
    /// <returns>Whether the tail repeats its own periods of <paramref name="period"/> rows.</returns>
    private static bool RepeatsDown(
        ReadOnlySpan<ushort> words,
        int first,
        int period,
        int rows
    )
    {
        // Each row is compared with the row one period above it. With first 3 and period 2, rows 5
        // to 9 must equal rows 3 to 7.
        for (var row = first + period; row < rows; row++)
            if (
                !words.Slice(row * RowWords, RowWords)
                    .SequenceEqual(words.Slice((row - period) * RowWords, RowWords))
            )
                return false;
        return true;
    }
}
