using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Frontend.GameOver;

/// Constants and sound vocabulary for the game-over title menu.
public static partial class GameOverMenuDefinitions
{
    /// Song selected once the menu's music data set has loaded.
    public const MusicTrack MenuSong = MusicTrack.StatueHall;
    /// <summary>
    /// Priority for every sound this menu queues: the room-sound stop, the cursor blip and the
    /// cries.
    /// </summary>
    public static readonly SoundRequestPriority SoundPriority = SoundRequestPriority.Normal;
    /// <summary>
    /// How long the baby's current frame is held once an answer is confirmed with A.
    /// </summary>
    public const int AcceptedAnswerHoldDuration = 180;

    /// Baby-Metroid cries queued by the menu's animation.
    public static readonly SoundEffectId HighCry = (SoundEffectId)RoomSound.BabyMetroidHighCry;
    public static readonly SoundEffectId HitchedCry = (SoundEffectId)RoomSound.BabyMetroidHitchedCry;
    public static readonly SoundEffectId LowCry = (SoundEffectId)RoomSound.BabyMetroidLowCry;
}
