namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>Names whether a pitch envelope slides from or to its note.</summary>
internal enum PitchEnvelopeDirection
{
   /// <summary>
   /// Explicit values keep each direction's number fixed if members are reordered.
   /// </summary>
   From = 0,
   To = 1,
}
