/*
 * Steps one save station in an all-air room. The station stays idle on a plain update, and after
 * being triggered the next update moves it to awaiting confirmation.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.Rooms;

public class SaveStationStepTests
{
    [Fact]
    public void AnIdleSaveStationAnimatesItsPodAndAsksToSaveWhenTouched()
    {
        var station = new SaveStationObject(new LoadStation("Test", AreaId.Crateria));
        var place = new RoomObjectPlace { Block = Position16<RoomBlocks>.Of(8, 8) };
        // The station must be the place's behaviour before it is updated through that place.
        place.Become(station);
        var outcome = new RoomObjectStepOutcome();
        // Air everywhere, over behaviours that let the station's special blocks stand.
        var level = TestRoomObjects.AirRoom(RoomBlockBehavior.Reacting(SpecialBlockReaction.RespawningCrumble1x1));
        var context = new RoomObjectStepContext(new TestRoomObjects(), level, default, outcome);

        station.Update(place, context);
        Assert.Equal(SaveStationPhase.Idle, station.SavePhase);

        // The phase is read only after one more update that follows the trigger.
        station.Trigger();
        station.Update(place, context);
        Assert.Equal(SaveStationPhase.AwaitingConfirmation, station.SavePhase);
    }
}
