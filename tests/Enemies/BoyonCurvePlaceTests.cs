/*
 * Checks the Boyon curve place. Stepping Lower from Top counts entries one by one. Stepping Higher
 * from Top gives a distinct past-the-top place that has no entry and cannot go higher. Places
 * compare from high to low, so a higher place sorts first.
 */
using SuperMetroid.Core.Enemies.Boyon;

namespace SuperMetroid.Tests.Enemies;

public class BoyonCurvePlaceTests
{
    [Fact]
    public void PastTheTopIsAPlaceOfItsOwnWithNoEntry()
    {
        var pastTheTop = BoyonCurvePlace.Top.Higher;

        Assert.True(pastTheTop.IsPastTheTop);
        Assert.NotEqual(BoyonCurvePlace.Top, pastTheTop);
        Assert.Throws<InvalidOperationException>(() => pastTheTop.EntryFromTop);
        Assert.Throws<InvalidOperationException>(() => pastTheTop.Higher);
        Assert.Equal(BoyonCurvePlace.Top, pastTheTop.Lower);
    }

    [Fact]
    public void PlacesStepOneEntryAndOrderFromHighToLow()
    {
        var third = BoyonCurvePlace.Top.Lower.Lower.Lower;

        // Three steps Lower from Top land on entry 3, so Top is entry 0.
        Assert.Equal(3, third.EntryFromTop);
        Assert.Equal(2, third.Higher.EntryFromTop);
        Assert.True(BoyonCurvePlace.Top.Higher < BoyonCurvePlace.Top);
        Assert.True(BoyonCurvePlace.Top < third);
        Assert.Equal(0, BoyonCurvePlace.Top.Higher.CompareTo(BoyonCurvePlace.Top.Higher));
    }
}
