namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Names the policies applied to the sound effect library 3.
/// </summary>
internal enum SpcLibrary3Policy
{
   /// <summary>
   /// Cancels and clears low health mode.
   /// </summary>
   CancelAndClearLowHealthMode,

   /// <summary>Low health mode, preserving the priority.</summary>
   LowHealthModePreservePriority,

   /// <summary>Occupies one voice at low priority.</summary>
   OneVoiceLowPriority,

   /// <summary>Occupies two voices at low priority.</summary>
   TwoVoicesLowPriority,

   /// <summary>Occupies two voices at high priority.</summary>
   TwoVoicesHighPriority,

   /// <summary>Occupies one voice at high priority.</summary>
   OneVoiceHighPriority,
}
