using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>The songs every music data set holds, by the track number that plays them.</summary>
internal static partial class MusicTracks
{
    internal static IReadOnlyDictionary<int, MusicTrack> All { get; } = new Dictionary<int, MusicTrack>
    {
        [1] = MusicTrack.SamusFanfare,
        [2] = MusicTrack.ItemFanfare,
        [3] = MusicTrack.Elevator,
        [4] = MusicTrack.StatueHall,
    };
}
