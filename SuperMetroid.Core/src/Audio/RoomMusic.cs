/*
 * Pairs an optional music data set with a room track; the positional constructor passes the track
 * through Ensure.NotNull before storing it.
 */
namespace SuperMetroid.Core.Audio;

public readonly partial record struct RoomMusic(MusicDataSet? DataSet, RoomMusicTrack Track) : IStateGraphNode
{
    public RoomMusicTrack Track { get; init; } = Ensure.NotNull(Track, nameof(Track));

    /// <summary>
    /// Shared value with no data set and the inherited track.
    /// </summary>
    public static RoomMusic Inherited { get; } = new RoomMusic(default, RoomMusicTrack.Inherited);

    public void Deconstruct(out MusicDataSet? DataSet, out RoomMusicTrack Track)
    {
        DataSet = this.DataSet;
        Track = this.Track;
    }
}
