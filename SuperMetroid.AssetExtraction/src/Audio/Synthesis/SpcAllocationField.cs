namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Names the fields of the SPC allocation.
/// </summary>
internal enum SpcAllocationField
{
   /// <summary>
   /// The voice bits.
   /// </summary>
   VoiceBitset = 0,

   /// <summary>
   /// The channel mask.
   /// </summary>
   ChannelMask = 1,

   /// <summary>
   /// The voice index.
   /// </summary>
   VoiceIndex = 2,
}
