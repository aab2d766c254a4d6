namespace SuperMetroid.Core.Audio;

/// <summary>
/// The sound program's three sound-effect libraries, numbered 1 to 3 in queue order: Samus's
/// sounds, the enemies' sounds and the room's sounds. Library 1 also reports music-load pauses.
/// </summary>
public enum SoundEffectLibrary
{
    Samus = 1,
    Enemies = 2,
    Room = 3,
    One = Samus,
    Two = Enemies,
    Three = Room,
    Library1 = Samus,
    Library2 = Enemies,
    Library3 = Room,
    Enemy = Enemies,
    Interrupt = Samus,
}
