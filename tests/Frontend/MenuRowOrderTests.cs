/*
 * Checks MenuRowOrder, a fixed order of distinct rows. Above and Below return the neighbouring row
 * and set an out flag when the move wraps past either end. Construction refuses duplicate, empty
 * or default arrays.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Frontend.Menus;

namespace SuperMetroid.Tests.Frontend;

public class MenuRowOrderTests
{
    [Fact]
    public void MovingPastEitherEndWrapsAndSaysSo()
    {
        var rows = new MenuRowOrder<int>([10, 20, 30]);

        // Above the first row, 10, wraps to the last row, 30, and sets the flag.
        Assert.Equal(30, rows.Above(10, out bool wrappedUp));
        Assert.True(wrappedUp);
        Assert.Equal(10, rows.Below(30, out bool wrappedDown));
        Assert.True(wrappedDown);
        // A move that stays inside the list clears the flag. Top is the first row.
        Assert.Equal(30, rows.Below(20, out bool inside));
        Assert.False(inside);
        Assert.Equal(10, rows.Top);
    }

    [Fact]
    public void APageHoldsEachRowOnceAndKnowsNoOtherRow()
    {
        Assert.Throws<ArgumentException>(() => new MenuRowOrder<int>([1, 2, 1]));
        Assert.Throws<ArgumentException>(() => new MenuRowOrder<int>(ImmutableArray<int>.Empty));
        Assert.Throws<ArgumentException>(() => new MenuRowOrder<int>(default));
        // A row the order does not hold throws InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => new MenuRowOrder<int>([1, 2]).Below(3, out _));
    }
}
