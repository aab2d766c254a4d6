namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>Names the end flags of a BRR sample block.</summary>
[Flags]
internal enum BrrBlockEnd
{
   /// <summary>
   /// These are flags, so End and Loop can be combined into 3.
   /// </summary>
   None = 0,
   End = 1,
   Loop = 2,
}
