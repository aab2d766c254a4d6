/*
 * Checks Count and HasAny on the item and beam flags. Count gives the number of flags set, and
 * HasAny is true when the value shares at least one flag with the mask.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Tests.Rooms;

public class SamusEquipmentFlagTests
{
    [Fact]
    public void CountsEachCollectedCapabilityOnceAndNoneAsNothing()
    {
        var items = SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.Bombs | SamusEquipmentFlags.XrayScope;
        Assert.Equal(3, items.Count());
        Assert.Equal(0, SamusEquipmentFlags.None.Count());
        // Bombs is shared, so the mask still matches even though SpaceJump is not set.
        Assert.True(items.HasAny(SamusEquipmentFlags.Bombs | SamusEquipmentFlags.SpaceJump));
        Assert.False(items.HasAny(SamusEquipmentFlags.SpaceJump));

        var beams = SamusBeamFlags.Charge | SamusBeamFlags.Plasma;
        Assert.Equal(2, beams.Count());
        // Neither Wave nor Ice is set, so nothing matches.
        Assert.False(beams.HasAny(SamusBeamFlags.Wave | SamusBeamFlags.Ice));
    }
}
