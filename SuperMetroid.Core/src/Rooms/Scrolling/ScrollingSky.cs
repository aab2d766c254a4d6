namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>The scrolling skies of Crateria.</summary>
public enum ScrollingSky
{
    Land,
    Ocean,
}
