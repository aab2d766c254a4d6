namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>Names the policies applied to the sound effect library 1.</summary>
internal enum SpcLibrary1Policy
{
   /// <summary>Occupies one voice at low priority.</summary>
   OneVoiceLowPriority,

   /// <summary>Occupies one voice at high priority.</summary>
   OneVoiceHighPriority,

   /// <summary>Occupies two voices at low priority.</summary>
   TwoVoicesLowPriority,

   /// <summary>Occupies three voices at high priority.</summary>
   ThreeVoicesHighPriority,

   /// <summary>Occupies four voices at low priority.</summary>
   FourVoicesLowPriority,

   /// <summary>Occupies four voices for the power bomb.</summary>
   PowerBombFourVoices,
}
