namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>The images of the Bomb Torizo's hand as a room object. Only Intact and Cleared are drawn; the other names are the same two images under the names the asset extraction gives them.</summary>
internal enum BombTorizoHandDraw
{
    Intact,
    Cleared,
    Bumper = Intact,
    Eroding = Intact,
    Scorpion = Cleared,
    Eroded = Cleared,
}
