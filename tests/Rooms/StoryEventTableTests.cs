/*
 * Writes every story event into ProgressionTableCodec's byte table and reads it back. Only events
 * that have a number survive the trip.
 */
using SuperMetroid.AssetExtraction.Progression;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Tests.Rooms;

public class StoryEventTableTests
{
    [Fact]
    public void EveryNumberedEventRoundTripsAndOneWithoutANumberIsSkipped()
    {
        var written = new PersistentProgress();
        // Every event is set, including those that have no number.
        written.Events.AddAll();
        var table = new byte[ProgressionTableCodec.EventByteCount];

        ProgressionTableCodec.WriteEvents(written, table);
        var read = new PersistentProgress();
        ProgressionTableCodec.ReadEvents(table, read);

        // The members read back must equal the numbered members written, in the same order.
        // OutranSpeedBoosterLavaquake has no number and is dropped.
        Assert.Equal(written.Events.Members.Where(StoryEventNumbers.HasNumber), read.Events.Members);
        Assert.DoesNotContain(StoryEvent.OutranSpeedBoosterLavaquake, read.Events.Members);
    }
}
