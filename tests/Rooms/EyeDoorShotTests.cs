using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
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
        var samus = new SamusState(Uninitialised<GameplaySoundRequests>(),
            Uninitialised<FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName, SamusPoseAnimationStep>>(),
            Uninitialised<UnauthoredBoostCadence>(), SamusCompatibility.ForNewSamus(), Uninitialised<BeamChargeState>(), Uninitialised<SamusArtworkBinding>());
        var eyeDoors = new EyeDoorObjects(system, new SamusFrameState(samus), null!, sounds);
        var room = new TestRoomObjects(
            new DoorObjects(system, Uninitialised<RoomObjectPlaceList>(), sounds, new ShotOpenedCapClosing<LockedDoor>(locked)), eyeDoors);
        var terrain = Enumerable.Repeat(new RoomTerrainBlock(RoomBlockAppearance.Nothing, RoomCollisionType.Air), 256).ToArray();
        var behaviours = Enumerable.Repeat(RoomBlockBehavior.None, 256).ToArray();
        var background = Enumerable.Repeat(RoomBlockAppearance.Nothing, 256).ToArray();
        var level = new RoomLevelData(new Extent16<RoomBlocks>(16, 16), new RoomLevelPlanes(terrain, behaviours, background),
            RoomLevelData.NothingBeyondGrid(), []);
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
