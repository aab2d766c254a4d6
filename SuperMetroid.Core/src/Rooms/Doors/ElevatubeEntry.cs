namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The end of the Maridia elevatube Samus enters from.</summary>
public enum ElevatubeEntry
{
    FromSouth,
    FromNorth,
}
