using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Tests.Rooms;

public class EyeDoorShotTests
{
    [Fact]
    public void EveryShotAnEyeDoorReadsIsAHitItsCountTakes()
    {
        // The eye counts a read shot as a flinch or destroys itself at once; no other hit is taken.
        Assert.Equal(EyeDoorHit.Flinches, EyeDoorShotDefinitions.Hits[SamusProjectileFamily.Missile]);
        Assert.All(EyeDoorShotDefinitions.Hits.Values, hit => Assert.Contains(hit, new[] { EyeDoorHit.Flinches, EyeDoorHit.DestroysAtOnce }));
    }
}
