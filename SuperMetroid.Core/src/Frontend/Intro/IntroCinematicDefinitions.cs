/*
 * Groups the fixed values the intro cinematic reads: the fight-lights colour effect, the crossfade
 * length and which scenes are shaded, scene music and its queue delay, fade step rates, line hold
 * times, the flashback's missile count, Samus position and ground, sound ids with their priority,
 * and the narration text layout. Each value is a constant or is created once, except
 * SamusPosition, which is rebuilt on every read.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;
using ColourEffects = SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Frontend.Intro;

public static partial class IntroCinematicDefinitions
{
    public const ColourEffects.ColourEffectId FightLights       = ColourEffects.ColourEffectId.OldMotherBrainFightBackgroundLights;

    public static class Crossfade
    {
        public const int            Updates                   = 128;
        /// <summary>
        /// Built once by the property initializer, so every read returns that same list, and
        /// callers see it only as IReadOnlyList.
        /// </summary>
        internal static IReadOnlyList<IntroCrossfadeScene> ShadedScenes
        {
            get;
        } =
        [
            IntroCrossfadeScene.Narration,
            IntroCrossfadeScene.Flashback,
            IntroCrossfadeScene.Laboratory,
        ];
    }

    public static class Music
    {
        /// <summary>
        /// Created once when the type initialises, and shared by every caller; it wraps a delay of
        /// 14.
        /// </summary>
        public static MusicQueueDelay           SceneTrackDelay         { get; } = new MusicQueueDelay(14);
        public const MusicTrack                 CaptivityLineSong       = MusicTrack.LastMetroidInCaptivity;
        public const MusicTrack                 PeaceLineSong           = MusicTrack.GalaxyAtPeace;
        public const MusicTrack                 IntroductionSong        = MusicTrack.Introduction;
    }

    public static class Fade
    {
        public const int                        NarrationUpdatesPerStep = 2;
        public const int                        FinishUpdatesPerStep    = 2;
    }

    public static class Timing
    {
        public const int                        FirstLineHold           = 60;
        public const int                        CaptivityLineHold       = 200;
        public const int                        PeaceLineHold           = 240;
    }

    public static class Flashback
    {
        public const int                        Missiles                = 900;
        /// <summary>
        /// Unlike the other values here, this getter constructs a new Position16 holding 155 and
        /// 115 on every read.
        /// </summary>
        public static Position16<RoomPixels>    SamusPosition
        {
            get { return new Position16<RoomPixels>(155, 115); }
        }
        internal static RoomGround              Ground
        {
            get;
        } = RoomGroundDefinitions.Bare;
    }

    public static class Sounds
    {
        public static readonly SoundRequestPriority SoundPriority           = SoundRequestPriority.Normal;
        public static readonly SoundEffectId        BabyHighCry             = RoomSound.BabyMetroidHighCry;
        public static readonly SoundEffectId        Typewriter              = RoomSound.Typewriter;
        /// <summary>
        /// EggHatch uses the enemy contact-kill sound id rather than a room sound.
        /// </summary>
        public static readonly SoundEffectId        EggHatch                = EnemySound.ContactKill;
    }

    public static class NarrationLayout
    {
        /// <summary>
        /// Pixel offsets for narration text: the caret's left edge and first text row, the size of
        /// one character and its baseline offset, and the fixed point where the next-page arrow is
        /// drawn.
        /// </summary>
        public const int                        CaretLeftX              = 8;
        public const int                        CaretFirstTextY         = 24;
        public const int                        CharacterPixelSize      = 8;
        public const int                        CharacterBaselineOffset = 8;
        public const int                        NextPageArrowX          = 128;
        public const int                        NextPageArrowY          = 216;
    }
}
