namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>The colours Draygon's body shows: the room's, its own material, or the white of a hurt flash, which White also names.</summary>
internal enum DraygonBodyColours
{
    Room,
    Material,
    WhiteFlash,
    White = WhiteFlash,
}
