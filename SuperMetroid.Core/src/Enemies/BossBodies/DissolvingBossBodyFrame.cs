/*
 * Pairs a whole boss body frame with its dissolve, so that per-band step counts give the frame
 * with its erased pixels hidden.
 */
namespace SuperMetroid.Core.Enemies.BossBodies;

public sealed partial class DissolvingBossBodyFrame
{
    private readonly PictureDissolve _dissolve;

    internal DissolvingBossBodyFrame(BossBodyFrame frame, PictureDissolve dissolve)
    {
        Whole = frame;
        _dissolve = dissolve;
    }

    public BossBodyFrame Whole { get; }

    public BossBodyFrame Dissolved(ReadOnlySpan<int> bandSteps)
    {
        return Whole.Hiding(_dissolve.Hidden(bandSteps));
    }
}
