namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>Names the two stereo sides of the DSP's output.</summary>
internal enum DspStereoSide
{
   /// <summary>
   /// Left is 0 and Right is 1, so a side can index a two-element pair.
   /// </summary>
   Left = 0,
   Right = 1,
}
