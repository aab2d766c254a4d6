/*
 * Checks that every SaveStartupRoute survives conversion to its save word and back, and that an
 * unrecognised word such as 0x7777 decodes to MainGame.
 */
using SuperMetroid.AssetExtraction.Progression;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Tests.AssetExtraction;

public class ProgressionCodecTests
{
    [Fact]
    public void EveryStartupRouteSurvivesItsSaveWordAndAnUnknownWordReopensTheMainGame()
    {
        foreach (SaveStartupRoute route in Enum.GetValues<SaveStartupRoute>())
            Assert.Equal(route, SaveStartupRouteCodec.Route(SaveStartupRouteCodec.Word(route)));

        Assert.Equal(SaveStartupRoute.MainGame, SaveStartupRouteCodec.Route(0x7777));
    }
}
