namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The three rows Fake Kraid fires its belly spikes from, fired top to bottom in turn.</summary>
internal enum FakeKraidSpikeRow
{
    Top,
    Middle,
    Bottom,
}
