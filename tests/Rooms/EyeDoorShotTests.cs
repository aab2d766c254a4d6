using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Tests.TestObjects;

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

    [Fact]
    public void AnEyeDoorPartRestsWhileItsDoorIsShutAndLeavesOnceItOpens()
    {
        var system = new SharedGameState(new SharedRandom());
        var locked = LockedDoorDefinitions.KraidEyeDoorEyeDoorFacingLeft;
        var sounds = Uninitialised<RoomObjectSoundQueue>();
        // Samus stands at the room's corner, far from the part.
        var eyeDoors = new EyeDoorObjects(system, new SamusFrameState(NewSamus()), null!, sounds);
        var room = new TestRoomObjects(
            new DoorObjects(system, Uninitialised<RoomObjectPlaceList>(), sounds, new ShotOpenedCapClosing<LockedDoor>(locked)), eyeDoors);
        var level = TestRoomObjects.AirRoom(RoomBlockBehavior.None);
        var place = new RoomObjectPlace { Block = Position16<RoomBlocks>.Of(8, 8) };
        eyeDoors.SetupEyeDoorPart(level, place, new EyeDoorPart(EyeDoorBodyPart.Bottom, EyeDoorOrientation.Left), new DoorLock(locked, DoorOpeningPersistence.Persistent));
        var part = Assert.IsType<EyeDoorBottomObject>(place.Behaviour);
        var context = new RoomObjectStepContext(room, level, default, new RoomObjectStepOutcome());

        part.Update(place, context);
        Assert.True(place.Active);
        Assert.Equal(EyeDoorPartPhase.Still, part.Phase);

        system.OpenDoor(locked);
        part.Update(place, context);
        Assert.False(place.Active);
    }
}
