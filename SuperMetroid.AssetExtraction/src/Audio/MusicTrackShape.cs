namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>
/// Names how a music track's playback ends.
/// </summary>
internal enum MusicTrackShape
{
   /// <summary>
   /// The track loops.
   /// </summary>
   Loops = 0,

   /// <summary>
   /// The track ends.
   /// </summary>
   Ends = 1,

   /// <summary>
   /// No loop period was found.
   /// </summary>
   NoPeriodFound = 2,
}
