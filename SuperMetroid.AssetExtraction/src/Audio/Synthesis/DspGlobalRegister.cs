/*
 * Numbers the DSP's fifteen global registers consecutively from 0 to 14: master and echo volumes,
 * key on and off, flags, noise, pitch modulation and echo setup.
 */
namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>Names the DSP's global registers.</summary>
internal enum DspGlobalRegister
{
   MasterVolumeLeft = 0,
   MasterVolumeRight = 1,
   EchoVolumeLeft = 2,
   EchoVolumeRight = 3,
   KeyOn = 4,
   KeyOff = 5,
   Flags = 6,
   EndFlags = 7,
   EchoFeedback = 8,
   PitchModulation = 9,
   NoiseEnable = 10,
   EchoEnable = 11,
   SourceDirectory = 12,
   EchoBufferAddress = 13,
   EchoDelay = 14,
}
