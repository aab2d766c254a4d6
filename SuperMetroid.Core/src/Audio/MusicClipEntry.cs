using System.Collections.Generic;

namespace SuperMetroid.Core.Audio;

[StateGraph]
public sealed partial record MusicClipEntry(
    MusicDataSet AudioSet,
    MusicTrack Track,
    AudioClipFile Clip,
    long? LoopStart,
    IReadOnlyList<SongTempo> TempoSegments
);
