/*
 * Checks how D3D11WindowPacking and D3D11LineScrolls write into a 1060-word uint buffer at fixed
 * offsets. A window area starts at word 928. After it come four scroll-slot headers of four words
 * from 964, then tables at 980 and 1000. Signed values are stored as two's complement, and pairs
 * or bytes share words.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Rendering.Direct3D11.Frames;

namespace SuperMetroid.Tests.Rendering;

public class D3D11PackingTests
{
    [Fact]
    public void AWindowPacksItsShapesAfterItsHeaderAndClearsTheRest()
    {
        var data = new uint[1060];
        // Filling the buffer with 7 shows which words the packing touches. Words 927 and 964 keep
        // their 7, so the window takes 928 to 963.
        data.AsSpan().Fill(7);
        var window = new ScreenWindow([WindowRectangle.Spanning(-8, 16, 120, 200),
            WindowOval.Ellipse(Offset16<ScreenPixels>.Of(128, 112), new Extent16<ScreenPixels>(40, 30))], firstLine: 32, endLine: 200);

        D3D11WindowPacking.Pack(data, window);

        Assert.Equal([2u, 32u, 200u, 0u], data[928..932]);
        // A rectangle record starts with kind 1 and then its four values, with -8 stored as two's
        // complement. Zeros pad it to eight words.
        Assert.Equal([1u, unchecked((uint)-8), 16u, 120u, 200u, 0u, 0u, 0u], data[932..940]);
        // An oval record starts with kind 2, then the centre 128, 112, a zero, then the extent 40
        // by 30.
        Assert.Equal([2u, 128u, 112u, 0u, 40u, 30u, 0u, 0u], data[940..948]);
        // Shape records left unused are cleared to zero.
        Assert.All(data[948..964], word => Assert.Equal(0u, word));
        Assert.Equal(7u, data[927]);
        Assert.Equal(7u, data[964]);
    }

    [Fact]
    public void LineScrollsPackTheirSlotHeaderAndTable()
    {
        var data = new uint[1060];
        // The first ScrollBands argument, -1, fills the high half of the header's first word,
        // which gives 0xFFFF_0000. The last word holds the band count, 2.
        D3D11LineScrolls.Pack(data, D3D11LineScrolls.Vertical,
            new ScrollBands(-1, [new ScrollBand(32, 5), new ScrollBand(100, -2)]), 0);
        // Slot 1's header is word 968; its table starts at 964 + (4 + 5) * 4.
        Assert.Equal([0xFFFF_0000u, 0u, 0u, 2u], data[968..972]);
        // Each band takes one word, with the start line high and the value low: 100 and -2 give
        // 0x0064_FFFE.
        Assert.Equal([0x0020_0005u, 0x0064_FFFEu], data[1000..1002]);

        D3D11LineScrolls.Pack(data, D3D11LineScrolls.Horizontal,
            new SampledScrollWave(3, [1, -1, 2, -2, 5], 4, 40, 200), 0);
        // Horizontal uses slot 0 at 964. Its header holds the kind with 3 above it, then 40 with
        // 200 above it, a zero, and 4 with the sample count 5 above it.
        Assert.Equal([(uint)D3D11LineScrollKind.Sampled | 3u << 16, 40u | 200u << 16, 0u, 4u | 5u << 16], data[964..968]);
        // Samples pack as bytes, lowest first: 1, -1, 2, -2 give 0xFE02_FF01, and 5 opens the next
        // word.
        Assert.Equal([0xFE02_FF01u, 5u], data[980..982]);

        // Slot tables sit 20 words apart, and 21 one-word bands are refused.
        Assert.Throws<NotSupportedException>(() => D3D11LineScrolls.Pack(new uint[1060], 0,
            new ScrollBands(0, [.. Enumerable.Range(0, 21).Select(line => new ScrollBand(line, 0))]), 0));
    }
}
