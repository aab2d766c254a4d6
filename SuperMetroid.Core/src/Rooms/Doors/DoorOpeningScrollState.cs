using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// The door-opening scroll into a destination room: the camera, the background and Samus start at
/// their setup places and each move one step an update until the scroll's updates have run out.
/// </summary>
internal sealed partial class DoorOpeningScrollState : IStateGraphNode
{
    private DoorOpeningScrollState(DoorOpeningScrollSetup setup)
    {
        Setup = setup;
        Scroll = UpdateCountdown.Lasting(setup.ScrollUpdates);
        CameraPosition = setup.CameraPosition;
        BackgroundPosition = setup.BackgroundPosition;
        SamusPosition = setup.SamusPosition;
    }

    internal DoorOpeningScrollSetup Setup { get; }

    /// <summary>Runs while the scroll still has steps to take.</summary>
    internal UpdateCountdown Scroll { get; }

    internal DoorDirection Direction => Setup.Direction;

    internal Position16<RoomPixels> CameraPosition { get; private set; }

    internal Position16<BackgroundPixels> BackgroundPosition { get; private set; }

    internal FixedPosition<RoomPixels> SamusPosition { get; private set; }

    /// <summary>
    /// The scroll for <paramref name="door"/>, from Samus's source-room position and the
    /// destination's loaded camera and background, which are where the scroll ends.
    /// </summary>
    internal static DoorOpeningScrollState Create(
        DoorDefinition door,
        FixedPosition<RoomPixels> sourceSamus,
        Position16<RoomPixels> destinationCamera,
        Position16<BackgroundPixels> destinationBackground)
    {
        Ensure.NotNull(door, nameof(door));
        var direction = door.Orientation.Direction;
        return new(new DoorOpeningScrollSetup
        {
            Direction = direction,
            SamusScrollStep = GetSamusStep(door),
            ScrollUpdates = MovingScrollUpdates(direction),
            CameraPosition = GetSetupCamera(door),
            BackgroundPosition = destinationBackground + DoorOpeningScrollDefinitions.SetupBackgroundOffsets[direction],
            SamusPosition = RebaseSamus(door, ApplySetupMovement(door, sourceSamus)),
            FinalCameraPosition = destinationCamera,
        });
    }

    /// <summary>Takes one scroll step; true on the update the last step is taken.</summary>
    internal bool Advance()
    {
        CameraPosition += LayerStep<RoomPixels>(Direction);
        BackgroundPosition += LayerStep<BackgroundPixels>(Direction);
        SamusPosition = SamusPosition.Advance(Setup.SamusScrollStep);
        return Scroll.Count();
    }

    internal void SnapCameraToDestination() => CameraPosition = Setup.FinalCameraPosition;

    internal void PlaceSamusOnElevator(Position16<RoomPixels> position) =>
        SamusPosition = SamusPosition.WithWhole(position);

    /// <summary>The screen Samus enters, at its top-left pixel.</summary>
    internal static Position16<RoomPixels> GetDestination(DoorDefinition door) =>
        Ensure.NotNull(door, nameof(door)).DestinationScreen.ToRoomPixels();

    internal static Position16<RoomPixels> GetSetupCamera(DoorDefinition door) =>
        GetDestination(door) + DoorOpeningScrollDefinitions.SetupCameraOffsets[door.Orientation.Direction];

    /// <summary>Samus's first step through the door, taken while the source room is still loaded.</summary>
    internal static FixedPosition<RoomPixels> ApplySetupMovement(DoorDefinition door, FixedPosition<RoomPixels> samus) =>
        AdvanceSamus(door, samus);

    /// <summary>
    /// Moves Samus, on whole pixels, from her place on the source screen to the same place relative
    /// to the setup camera in the destination room.
    /// </summary>
    internal static FixedPosition<RoomPixels> RebaseSamus(DoorDefinition door, FixedPosition<RoomPixels> samus) =>
        FixedPosition<RoomPixels>.FromWhole(GetSetupCamera(door) + new Offset16<RoomPixels>(
            RoomGridConversions.OffsetWithinScreen(samus.Whole.X),
            RoomGridConversions.OffsetWithinScreen(samus.Whole.Y)));

    internal static FixedPosition<RoomPixels> AdvanceSamus(DoorDefinition door, FixedPosition<RoomPixels> samus) =>
        samus.Advance(GetSamusStep(door));

    /// <summary>Samus's move each scroll update: the door's speed along its direction.</summary>
    internal static FixedVector<RoomPixels> GetSamusStep(DoorDefinition door)
    {
        var direction = Ensure.NotNull(door, nameof(door)).Orientation.Direction;
        var speed = door.SamusSpeed.Step(direction).ToSixteenSixteenDelta();
        return direction switch
        {
            DoorDirection.Right => new(speed, SignedSixteenSixteen.Zero),
            DoorDirection.Left => new(-speed, SignedSixteenSixteen.Zero),
            DoorDirection.Down => new(SignedSixteenSixteen.Zero, speed),
            DoorDirection.Up => new(SignedSixteenSixteen.Zero, -speed),
            _ => throw new InvalidOperationException($"Undefined {nameof(DoorDirection)} {direction}.")
        };
    }

    internal static int MovingScrollUpdates(DoorDirection direction) =>
        DoorOpeningScrollDefinitions.MovingScrollUpdates[direction];

    /// <summary>One layer's move each scroll update, in the door's direction.</summary>
    internal static Offset16<TSpace> LayerStep<TSpace>(DoorDirection direction)
        where TSpace : ISpatialSpace => direction switch
        {
            DoorDirection.Right => new(DoorOpeningScrollDefinitions.LayerStepPixels, 0),
            DoorDirection.Left => new(-DoorOpeningScrollDefinitions.LayerStepPixels, 0),
            DoorDirection.Down => new(0, DoorOpeningScrollDefinitions.LayerStepPixels),
            DoorDirection.Up => new(0, -DoorOpeningScrollDefinitions.LayerStepPixels),
            _ => throw new InvalidOperationException($"Undefined {nameof(DoorDirection)} {direction}.")
        };
}
