/*
 * Checks that the statue table has an entry for every TourianStatue, filed under that statue and
 * holding an animation.
 */
using SuperMetroid.Core.Areas.Tourian;

namespace SuperMetroid.Tests.Rooms;

public class TourianStatueDefinitionTests
{
    [Fact]
    public void EveryStatueHasItsOwnDefinitionAndAnimation()
    {
        foreach (TourianStatue statue in Enum.GetValues<TourianStatue>())
        {
            TourianStatueAnimationDefinition definition = TourianStatueAnimationDefinitions.Statues[statue];
            // The entry's own Statue must match its key, so no entry sits under another statue.
            Assert.Equal(statue, definition.Statue);
            Assert.NotNull(definition.Animation);
        }
    }
}
