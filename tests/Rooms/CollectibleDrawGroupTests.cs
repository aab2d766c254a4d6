using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Tests.Rooms;

public class CollectibleDrawGroupTests
{
    /// <summary>
    /// The collectible picture export asks every draw for its group, and checks the draws under the
    /// item's own picture against their block pair's terrain.
    /// </summary>
    [Fact]
    public void EveryDrawHasAGroupAndOnlyOwnPictureDrawsWriteBlockPairTerrain()
    {
        foreach (var draw in Enum.GetValues<CollectibleDraw>())
        {
            var group = CollectibleObjectDraws.GroupOf(draw);
            Assert.Equal(
                group == RoomObjectCollectibleDrawDefinitions.DrawGroup.OwnPicture,
                CollectibleObjectDraws.BlockPairTerrain(draw) is not null);
        }
    }
}
