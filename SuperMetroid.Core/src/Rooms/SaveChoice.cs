namespace SuperMetroid.Core.Rooms;

/// <summary>The answer chosen in a save message box.</summary>
public enum SaveChoice
{
    Yes,
    No,
}
