/*
 * Steps a Choot through a fixed list of fall samples, each holding an offset for a set number of
 * updates. Starting builds the first state from a path's samples, and each Counted call returns a
 * new immutable state. That state advances within the current sample, then moves to the next
 * sample, and finally reaches the shared Over instance.
 */
namespace SuperMetroid.Core.Enemies.Choot;

using SuperMetroid.Core.Spatial;

internal abstract partial class ChootFallLoop : IStateGraphNode
{
    private ChootFallLoop()
    {
    }

    internal static ChootFallLoop.AtSample Starting(ChootFallingPath fallingPath) =>
        new(ChootFallingPathDefinitions.Paths[fallingPath].Samples, 0, 0);

    internal sealed partial class AtSample : ChootFallLoop
    {
        private readonly ChootFallSample[] _samples;
        private readonly int _sample;
        private readonly int _updatesIntoSample;

        internal AtSample(ChootFallSample[] samples, int sample, int updatesIntoSample)
        {
            _samples = samples;
            _sample = sample;
            _updatesIntoSample = updatesIntoSample;
        }

        internal Offset16<RoomPixels> Offset => _samples[_sample].Offset;

        /// <summary>
        /// Example: with samples lasting 2 and 1 updates, the states run (0,0), (0,1), (1,0), then
        /// Over; a sample whose Updates is 1 or less still lasts one update.
        /// </summary>
        internal ChootFallLoop Counted() =>
            _updatesIntoSample + 1 < _samples[_sample].Updates
                ? new ChootFallLoop.AtSample(_samples, _sample, _updatesIntoSample + 1)
                : _sample + 1 < _samples.Length
                    ? new ChootFallLoop.AtSample(_samples, _sample + 1, 0)
                    : ChootFallLoop.Over.Instance;
    }

    internal sealed partial class Over : ChootFallLoop
    {
        internal static ChootFallLoop.Over Instance { get; } = new();

        private Over() {}
    }
}
