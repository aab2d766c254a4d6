/*
 * Keeps two frame counters: a short counter and a counter that wraps at 65536. Accepted frames
 * advance both by one, and a door music load advances both by the frame count that load reports.
 * Import sets both directly, and Reset imports zeros.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>The frame counters, advanced by accepted frames and door music loads.</summary>
internal sealed partial class FrameClock : IStateGraphNode
{
    internal const int CounterPeriod = 65536;
    public ShortFrameCount ShortCounter { get; private set; }
    public int Counter { get; private set; }

    internal void AdvanceAcceptedFrame() => Advance(1);

    internal void CountDoorMusicLoad(IDoorMusicLoadFrames musicLoad)
    {
        Advance(Ensure.NotNull(musicLoad, nameof(musicLoad)).FramesCountedDuringMusicLoad());
    }

    internal void RestartShortCounter() => ShortCounter = ShortFrameCount.Zero;

    internal void Reset() => Import(0, 0);

    internal void Import(int shortCounter, int counter)
    {
        ShortCounter = new(shortCounter);
        Counter = Ensure.BetweenInclusive(0, CounterPeriod - 1, counter, nameof(counter));
    }

    private void Advance(int frames)
    {
        Ensure.AtLeastZero(frames, nameof(frames));
        ShortCounter = ShortCounter.After(frames);
        // Reducing frames before adding keeps the sum below twice the period, so large frame
        // counts cannot overflow. For example, 65535 plus 3 frames gives 2.
        Counter = (Counter + frames % CounterPeriod) % CounterPeriod;
    }
}
