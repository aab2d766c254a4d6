using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core;

namespace SuperMetroid.Core.World;

/// <summary>
/// Runtime family setup surface exposed through
/// <see cref="RoomObjectSetupContext.Family"/>.
/// </summary>
internal sealed partial class RoomObjectFamilySetups : IRoomObjectFamilySetups
{
    /// <summary>
    /// Every verb reads Room, Place, Families and the other members from this context when it is
    /// called; nothing is cached at construction. Verbs for families held on Families go through
    /// that instance, while the rest call static family helpers directly. Most pass Room.Level, but
    /// the collectible gets the whole Room and the access station also gets Room.Area. Bomb
    /// Torizo's hand, Metroid clearance, the escape verbs and the held-place verbs take no level at
    /// all. Mother Brain glass and Bomb Torizo's hand also receive the context's Thrown members
    /// (GlassShards, StatueFragments).
    /// </summary>
    private RoomObjectSetupContext _context;

    /// <summary>Create an object-family verb surface over the given setup context.</summary>
    public RoomObjectFamilySetups(RoomObjectSetupContext context)
    {
        _context = context;
    }

    /// <summary>Configure a colored door object from decoded door data.</summary>
    public void SetUpColoredDoor(ColoredDoorVariant door, DoorLock lockedBy)
        => DoorObjects.SetupColoredDoor(_context.Room.Level, _context.Place, door, lockedBy);

    /// <summary>Configure the grey door from <paramref name="opening"/>.</summary>
    public void SetUpGreyDoor(
        GreyDoorVariant door,
        GreyDoorOpening opening)
        => _context.Families.GreyDoors.SetupGreyDoor(
            _context.Room.Level,
            _context.Place,
            door,
            opening);

    /// <summary>Register the scroll change triggered by this object.</summary>
    public void SetUpScrollTrigger(RoomScrollChange change)
        => ScrollObjects.SetupScrollTrigger(_context.Room.Level, _context.Place, change);

    /// <summary>Register the scroll extension carried by this object.</summary>
    public void SetUpScrollExtension(ScrollExtension @extension)
        => ScrollObjects.SetupScrollExtension(_context.Room.Level, _context.Place, @extension);

    /// <summary>Configure permanent collectible behavior for this object.</summary>
    public void SetUpCollectible(
        PermanentCollectibleObject item,
        CollectibleIdentity collected)
        => _context.Families.CollectibleObjects.SetupCollectible(
            _context.Room,
            _context.Place,
            item,
            collected);

    /// <summary>Configure an Eye Door eye from setup data.</summary>
    public void SetUpEyeDoorEye(
        EyeDoorOrientation orientation,
        DoorLock lockedBy)
        => _context.Families.EyeDoors.SetupEyeDoorEye(
            _context.Room.Level,
            _context.Place,
            orientation,
            lockedBy);

    /// <summary>Configure an Eye Door part for the given lock.</summary>
    public void SetUpEyeDoorPart(EyeDoorPart part, DoorLock lockedBy)
        => _context.Families.EyeDoors.SetupEyeDoorPart(
            _context.Room.Level,
            _context.Place,
            part,
            lockedBy);

    /// <summary>Configure a Draygon wall cannon from
    /// the decoded setup.</summary>
    public void SetUpDraygonCannon(DraygonWallCannonSetup setup)
        => _context.Families.DraygonCannons.SetupDraygonCannon(
            _context.Room.Level,
            _context.Place,
            setup);

    /// <summary>Configure a save station instance.</summary>
    public void SetUpSaveStation(SaveStationPlace savesAt)
        => StationObjects.SetupSaveStation(
            _context.Room.Level,
            _context.Place,
            Ensure.NotNull(savesAt).Station);

    /// <summary>Register a station access rule.</summary>
    public void SetUpAccessStation(StationAccessRule station)
        => _context.Families.Stations.SetupAccessStation(
            _context.Room.Level,
            _context.Room.Area,
            _context.Place,
            station);

    /// <summary>Configure generic elevator platform behavior.</summary>
    public void SetUpElevatorPlatform()
        => StationObjects.SetupElevatorPlatform(_context.Room.Level, _context.Place);

    /// <summary>Configure Mother Brain glass through its owning family.</summary>
    public void SetUpMotherBrainGlass()
        => _context.Families.MotherBrainGlass.SetupMotherBrainGlass(
            _context.Room.Level,
            _context.Place,
            _context.Thrown.GlassShards);

    /// <summary>Configure Bomb Torizo's hand from this place.</summary>
    public void SetUpBombTorizoHand()
        => _context.Families.BombTorizoHand.SetupBombTorizoHand(
            _context.Place,
            _context.Bosses,
            _context.Thrown.StatueFragments);

    /// <summary>Configure the Metroid room-clearance behavior from setup data.</summary>
    public void SetUpMetroidRoomClearance(WatchedMetroidRoom watches)
        => TourianObjects.SetupMetroidsCleared(_context.Place, watches);

    /// <summary>Name this object as the escape room's held place.</summary>
    public void SetUpEscapeRoomHeldPlace()
        => _context.Place.Become(new EscapeRoomHeldPlaceObject());

    /// <summary>Configure the Speed Booster escape behavior for this place.</summary>
    public void SetUpSpeedBoosterEscape()
        => _context.Families.SpeedBoosterEscape.SetupSpeedBoosterEscape(_context.Place);

    /// <summary>Name this object as the Wrecked Ship attic's held place.</summary>
    public void SetUpWreckedShipAtticHeldPlace()
        => _context.Place.Become(new WreckedShipAtticHeldPlaceObject());

    /// <summary>Configure noob tube behavior.</summary>
    public void SetUpNoobTube()
        => _context.Families.NoobTube.SetupNoobTube(
            _context.Room.Level,
            _context.Place);

    /// <summary>Configure the Mother Brain escape Gate body as a door.</summary>
    public void SetUpMotherBrainEscapeRoomGate()
    {
        // The level block is made passable first. The gate's closed state then comes from the door
        // object created below, which starts from the Shut definition, rather than from the level
        // art.
        DoorObjects.SetupPassableBlock(_context.Room.Level, _context.Place);
        // This uses BecomeDoor rather than the plain Become of the held-place verbs, so the gate
        // body is registered as a door.
        _context.Place.BecomeDoor<MotherBrainEscapeGateObject>(
            new MotherBrainEscapeGateObject(MotherBrainEscapeGateDefinitions.Shut));
    }

    /// <summary>Configure a downward-opening Gate.</summary>
    public void SetUpDownwardGate()
        => _context.Families.Gates.SetupDownwardGate(_context.Room.Level, _context.Place);

    /// <summary>Configure Gate-family shot-block projection for the closed Gate block.</summary>
    public void SetUpDownwardGateShotBlock(DownwardGateTrigger trigger)
        => GateObjects.SetupDownwardGateShotBlock(
            _context.Room.Level,
            _context.Place,
            trigger);
}
