using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Audio;

/// <summary>Key combining a data set and a track.</summary>
[StateGraph]
public readonly partial record struct MusicTrackKey(MusicDataSet AudioSet, MusicTrack Track);
