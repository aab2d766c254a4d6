using System.Collections.Generic;
using StateMod.GraphMetadata;

namespace SuperMetroid.Core.Audio;

[StateNode]
public sealed partial record MusicClipEntry(
    MusicDataSet AudioSet,
    MusicTrack Track,
    AudioClipFile Clip,
    long? LoopStart,
    IReadOnlyList<SongTempo> TempoSegments
);
