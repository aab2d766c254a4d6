namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>Names the controls applied to a playing music track.</summary>
internal enum MusicTrackControl
{
   /// <summary>
   /// Explicit values keep each control's number fixed if members are reordered.
   /// </summary>
   FastForwardOn = 0,
   FastForwardOff = 1,
}
