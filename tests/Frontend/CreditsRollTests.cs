/*
 * Checks that the last credits line ends at 4160 less 280, and that the finishing scroll lies past
 * its top.
 */
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.Tests.Frontend;

public class CreditsRollTests
{
    [Fact]
    public void TheCreditsRowsEndWhereTheRollsTrailingSpaceBegins()
    {
        var last = CreditsRollLines.Lines[^1];
        Assert.Equal(4160 - 280, last.Top + last.Height);
        Assert.True(CreditsRollLines.FinishingScroll > last.Top);
    }
}
