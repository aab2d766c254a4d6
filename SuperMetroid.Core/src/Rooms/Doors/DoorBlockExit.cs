namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Identifies what an open blue door transports the player to: the opening leads to a
/// destination room like any other door, or the platform <i>is</i> the blue-door
/// elevator (an all-blue platform).
///
/// The two are genuinely distinct: a platform may host a blue-door opening alongside
/// placed doors, in which case the elevator does not run — and this also avoids
/// inferring elevator-ness from the loaded room layout afterwards, which would conflate
/// real elevator shafts with open blue doors elsewhere on a platform.
/// </summary>
public abstract partial record DoorBlockExit
{
    /// <summary>
    /// Private so only the two nested records can derive, keeping an exit a closed choice between a
    /// door and the elevator.
    /// </summary>
    private DoorBlockExit()
    {
    }

    /// <summary>The opening leads to a destination room.</summary>
    public sealed partial record ThroughDoor(DoorDefinition Door) : DoorBlockExit
    {
        public override string ToString() => Door.Name;
    }

    /// <summary>The platform itself is the blue door elevator.</summary>
    public sealed partial record ToElevator : DoorBlockExit
    {
        public override string ToString() => "elevator ride";
    }

    public static DoorBlockExit Physical(DoorDefinition door) => new ThroughDoor(Ensure.NotNull(door));

    /// <summary>
    /// One shared instance serves every elevator ride; having no members, any two ToElevator values
    /// compare equal anyway.
    /// </summary>
    public static DoorBlockExit ElevatorRide { get; } = new ToElevator();

    public bool IsElevatorRide => this is ToElevator;
}
