namespace SuperMetroid.Core.Frontend.Menus;

using System.Collections.Immutable;

/// <summary>The arrangement the menu shows its choices in: top to bottom, each row
/// once — the one the player sees, where every move, the cursor, and the top pick
/// belong to.</summary>
internal sealed class MenuRowOrder<TRow> : IReadOnlyList<TRow>
{
    private readonly ImmutableArray<TRow> rows;

    internal MenuRowOrder(ImmutableArray<TRow> rows)
    {
        // IsDefaultOrEmpty also catches a default array, which has no Length to read.
        if (rows.IsDefaultOrEmpty)
        {
            throw new ArgumentException("A menu page has at least one row.", nameof(rows));
        }

        // Rows are compared with default equality. A duplicate would make PlaceOf find only its
        // first copy, so moves from the second copy would go wrong.
        if (rows.Distinct().Count() != rows.Length)
        {
            throw new ArgumentException("A menu page shows each row once.", nameof(rows));
        }

        this.rows = rows;
    }

    /// <summary>The first row of the page — where it always opens and where it snaps
    /// back to.</summary>
    internal TRow Top => this.rows[0];

    public int Count => this.rows.Length;

    public TRow this[int place] => this.rows[place];

    /// <summary>The place a row stands in. Every row the menu does anything with is
    /// in its page, so one that is not is a bug.</summary>
    internal int PlaceOf(TRow row)
    {
        // This is a linear search using default equality, so its cost grows with the page's
        // length.
        int place = this.rows.IndexOf(row);
        return place < 0 ? throw new InvalidOperationException($"Menu row {row} is not on its page.") : place;
    }

    /// <summary>The row a press up from here lands on. Past the top it lands on the
    /// last, which is what the page's ring means.</summary>
    internal TRow Above(TRow row, out bool wrapped)
    {
        int place = this.PlaceOf(row);
        // On a one-row page, Above and Below both return that same row and both report wrapped.
        wrapped = place == 0;
        return this.rows[wrapped ? this.rows.Length - 1 : place - 1];
    }

    /// <summary>The row a press down from here lands on. Past the last it lands on the
    /// first.</summary>
    internal TRow Below(TRow row, out bool wrapped)
    {
        int place = this.PlaceOf(row);
        // The last place is Length - 1. For example, on a three-row page, moving down from place 2
        // wraps to place 0.
        wrapped = place == this.rows.Length - 1;
        return this.rows[wrapped ? 0 : place + 1];
    }

    /// <summary>
    /// The cast picks the interface enumerator, because ImmutableArray's own GetEnumerator returns
    /// a struct that is not an IEnumerator&lt;TRow&gt;.
    /// </summary>
    public IEnumerator<TRow> GetEnumerator() => ((IEnumerable<TRow>)this.rows).GetEnumerator();

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
}
