namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>Names the policies applied to the sound effect library 2.</summary>
internal enum SpcLibrary2Policy
{
   /// <summary>Occupies one voice at low priority.</summary>
   OneVoiceLowPriority,

   /// <summary>Occupies one voice at high priority.</summary>
   OneVoiceHighPriority,

   /// <summary>Occupies two voices at low priority.</summary>
   TwoVoicesLowPriority,

   /// <summary>Occupies two voices at high priority.</summary>
   TwoVoicesHighPriority,
}
