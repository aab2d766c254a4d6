namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>When a grey door closes behind Samus.</summary>
public enum GreyDoorClosing
{
    AtOnce,
    AfterBombs,
}
