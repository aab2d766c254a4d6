/*
 * Numbers the ten per-voice DSP registers 0 to 9, with pitch split into low and high bytes.
 */
namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>Names the DSP's per-voice registers.</summary>
internal enum DspVoiceRegister
{
   VolumeLeft = 0,
   VolumeRight = 1,
   PitchLow = 2,
   PitchHigh = 3,
   SourceNumber = 4,
   Adsr1 = 5,
   Adsr2 = 6,
   Gain = 7,
   EnvelopeOutput = 8,
   SampleOutput = 9,
}
