namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The door block meeting: Contacts, CarriedPastByElevator.
/// </summary>
public enum DoorBlockMeeting
{
    Contacts,
    CarriedPastByElevator,
}
