namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The colours Kraid's room backdrop settles on between fades.</summary>
internal enum KraidBackdropSettledColours
{
    RoomColours,
    KraidColours,
    Black,
}
