namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>Physical sample range of one hardware voice while a channel generates two full loop cycles.</summary>
internal readonly partial record struct ChannelLoop(long First, long Second, int Voice);
