/*
 * Checks how DisplayViewport scales the game picture by whole steps and centres it in a client
 * area.
 */
using SuperMetroid.Rendering.Direct3D11.Presentation;

namespace SuperMetroid.Tests.Rendering;

public class DisplayViewportTests
{
    [Fact]
    public void TheGameIsScaledByWholeStepsAndCentred()
    {
        var viewport = DisplayViewport.ForClient(DisplayViewport.ClientSize(1280, 720));
        // 720 / 224 gives 3 whole steps, so the 299 by 224 picture becomes 897 by 672, offset by
        // half the spare room, (1280 − 897) / 2 and (720 − 672) / 2, with the half dropped: 191
        // and 24.
        Assert.Equal((191, 24, 897, 672), (viewport.Offset.X, viewport.Offset.Y, viewport.Size.X, viewport.Size.Y));

        // Below one whole step the picture stays at 1× and overhangs the client.
        var small = DisplayViewport.ForClient(DisplayViewport.ClientSize(200, 100));
        Assert.Equal((-49, -62, 299, 224), (small.Offset.X, small.Offset.Y, small.Size.X, small.Size.Y));

        Assert.Throws<ArgumentOutOfRangeException>(() => DisplayViewport.ClientSize(70000, 10));
    }
}
