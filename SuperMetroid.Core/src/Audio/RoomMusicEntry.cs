/*
 * Holds a flag for whether the data set differs, the track playing (which may be null) and the
 * loaded data set, and deconstructs them in constructor order.
 */
namespace SuperMetroid.Core.Audio;

internal readonly partial record struct RoomMusicEntry(bool DataSetDiffers, MusicTrack? Playing, MusicDataSet Loaded) : IStateGraphNode
{
    public void Deconstruct(out bool DataSetDiffers, out MusicTrack? Playing, out MusicDataSet Loaded)
    {
        DataSetDiffers = this.DataSetDiffers;
        Playing = this.Playing;
        Loaded = this.Loaded;
    }
}
