/*
 * Checks three small value types: an update cadence that falls due once in each power-of-two
 * period, a field that reads chosen bits of a random sample, and a colour built from 5-bit fade
 * levels. The colour converts to 8-bit RGB and back only when the match is exact.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Tests.Frontend;

public class CompatibilityRuleTests
{
    [Fact]
    public void ACadenceFallsDueWhenTheCounterMeetsItsPhaseWithinItsPowerOfTwoPeriod()
    {
        var cadence = new UpdateCadence(period: 8, phase: 3);

        Assert.True(cadence.IsDue(3));
        // 11 is 3 + 8, one period later.
        Assert.True(cadence.IsDue(11));
        Assert.False(cadence.IsDue(4));
        Assert.Throws<ArgumentOutOfRangeException>(() => new UpdateCadence(period: 6, phase: 0));
        Assert.Throws<ArgumentOutOfRangeException>(() => new UpdateCadence(period: 8, phase: 8));
    }

    [Fact]
    public void ARandomSampleReadsOnlyItsOwnBits()
    {
        const int sample = 0b1101_0110_1010_0101;

        // One of eight reads the low three bits, so ...0101 gives 101.
        Assert.Equal(0b101, RandomSampleField.OneOf(8).Of(sample));
        Assert.Equal(0b0110, RandomSampleField.SecondOf(16).Of(sample));
        Assert.Equal(0b11, RandomSampleField.RangePart(4).Of(sample));
        Assert.Equal(0b001, RandomSampleField.OneOf(8).OfAdvancedBy(sample, 4));
        Assert.Throws<ArgumentOutOfRangeException>(() => RandomSampleField.OneOf(6));
        Assert.Throws<ArgumentOutOfRangeException>(() => RandomSampleField.SecondOf(512));
    }

    [Fact]
    public void AFadeLevelColourTakesOnlyTheColoursItsLevelsShow()
    {
        var colour = new FadeLevelColour(31, 4, 0);

        // Each 5-bit level scales to 8 bits: 31 gives 255 and 4 gives 33.
        Assert.Equal(new RgbColor(255, 33, 0), colour.ToColour());
        Assert.Equal(colour, FadeLevelColour.Of(colour.ToColour()));
        Assert.Throws<ArgumentException>(() => FadeLevelColour.Of(new RgbColor(254, 33, 0)));
        Assert.Throws<ArgumentOutOfRangeException>(() => new FadeLevelColour(32, 0, 0));
    }
}
