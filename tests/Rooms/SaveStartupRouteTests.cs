/*
 * Checks that each SaveStartupRoute is stored under its installed key and parses back to the same
 * route.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Tests.Rooms;

public class SaveStartupRouteTests
{
    [Fact]
    public void EveryStartupRouteIsSavedUnderAKeyThatReadsBack()
    {
        foreach (var route in Enum.GetValues<SaveStartupRoute>())
        {
            // Of gives the key, and TryParse must turn it back into the same route.
            Assert.True(SaveStartupRouteKeys.Installed.TryParse(SaveStartupRouteKeys.Installed.Of(route), out var read));
            Assert.Equal(route, read);
        }
    }
}
