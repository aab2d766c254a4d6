using System.Text;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Content of an elevator-platform placement: an elevator platform with no parameters. RTL:
/// <c>NormalElevatorPlatformFunction</c>. Runtime: cycles its glow/lighting frames forever.
/// </summary>
internal sealed partial record ElevatorPlatformSetup : RoomObjectPlacementSetup
{
    internal override RoomObjectKind Kind => RoomObjectKind.ElevatorPlatform;

    /// <summary>
    /// There are no parameters, so setup is only routed to the elevator-platform family.
    /// </summary>
    internal override void SetUp(IRoomObjectFamilySetups setups) => setups.SetUpElevatorPlatform();

    /// <summary>
    /// The record declares no members of its own, so only the base members are printed.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
}
