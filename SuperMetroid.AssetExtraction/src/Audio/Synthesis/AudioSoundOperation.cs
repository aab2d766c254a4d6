using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>Describes one sound operation.</summary>
[JsonConverter(typeof(AudioSoundOperationJsonConverter))]
public enum AudioSoundOperation
{
   /// <summary>
   /// Numbered apart from SpcSoundEffectOpcode: SetAdsr is 0 here but 2 there. Casting one enum to
   /// the other therefore maps to the wrong operation.
   /// </summary>
   SetAdsr = 0,
   PitchSlideLegato = 1,
   PitchSlide = 2,
   End = 3,
   BeginRepeat = 4,
   RepeatForever = 5,
   EndRepeat = 6,
   EnableNoise = 7,
   PlayNote = 8,
}

/// <summary>Names the musical meaning of one decoded music-chunk entry.</summary>
public enum AudioMusicInstructionKind
{
   End = 0,
   Note = 1,
   Tie = 2,
   Rest = 3,
   Percussion = 4,
   Effect = 5,
}

/// <summary>Names the opcodes of the SPC sound effects.</summary>
internal enum SpcSoundEffectOpcode
{
   /// <summary>
   /// Opcode order differs from AudioSoundOperation, so map between them by name.
   /// </summary>
   PitchSlideLegato = 0,
   PitchSlide = 1,
   SetAdsr = 2,
   RepeatForever = 3,
   EnableNoise = 4,
   EndRepeat = 5,
   BeginRepeat = 6,
   End = 7,
}

/// <summary>
/// Allocation outcome of one sound request: admitted by priority, exempt from priority, or clearing.
/// </summary>
internal enum SpcSoundRequestAdmission
{
   /// <summary>
   /// Values are implicit, so reordering members changes their numbers.
   /// </summary>
   ByPriority,
   PriorityExempt,
   Clearing,
}

/// <summary>Names how a sound effect slides its pitch.</summary>
internal enum SoundEffectSlide
{
   /// <summary>
   /// Off is 0, the default, so an unset slide means no slide.
   /// </summary>
   Off,
   Sliding,
   SlidingLegato,
   /// <summary>A slide that a new sound leaves to start again at its next note.</summary>
   NextNote,
}

/// <summary>Names the two slide command forms: plain and legato.</summary>
internal enum SoundEffectSlideForm
{
   Plain,
   Legato,
}

/// <summary>Commands handed to the music pause/resume port.</summary>
internal enum MusicPortCommand
{
   /// <summary>Pauses the music.</summary>
   Pause,

   /// <summary>Resumes the music.</summary>
   Resume,

   /// <summary>No command.</summary>
   None,
}

/// <summary>Distinguishes the sound library modes.</summary>
internal enum SoundLibraryMode
{
   /// <summary>The default mode.</summary>
   Normal,

   /// <summary>The low-health mode.</summary>
   LowHealth,
}
