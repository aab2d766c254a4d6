/*
 * Public constants for the ending sequence: a setup wait count, the escape and credits songs with
 * a queue delay for the credits song, frame counts for the timed stages, and hour limits grouped
 * under Rewards.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Frontend.Ending;

public static partial class EndingSequenceDefinitions
{
    public const int SetupFrameWaits = 9;

    public static class Music
    {
        public const MusicTrack EscapeSong = MusicTrack.ZebesExplosion;
        public const MusicTrack CreditsSong = MusicTrack.Credits;
        public static MusicQueueDelay CreditsSongDelay { get; } = new(14);
    }

    public static class Timing
    {
        /// <summary>
        /// Written as 8 * 8, giving 64.
        /// </summary>
        public const int RewardRevealHalfFrames = 8 * 8;
        public const int CopyrightHoldFrames = 180;
        public const int PostCreditsBlankFrames = 60;
        public const int ResultPanelHoldFrames = 180;

        public const int ItemPercentageDropUpdates = 40;
        public const int PlanetEscapeMusicWaitFrames = 120;
        public const int WaitingBackdropFadeSteps = 32;
        public const int WaitingBackdropFrames = 180;
        public const int TextDropPixelsPerUpdate = 2;
    }

    public static class Rewards
    {
        /// <summary>
        /// Both limits are named as exclusive; read that way, a 2-hour time is under both, while a
        /// 5-hour time is under only the helmetless limit.
        /// </summary>
        public const int SuitlessMaximumHoursExclusive = 3;
        public const int HelmetlessMaximumHoursExclusive = 10;
    }
}
