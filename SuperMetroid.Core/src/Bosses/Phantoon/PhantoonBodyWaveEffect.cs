/*
 * Drives Phantoon's body wave as a state machine held in _wave, which is empty, requested,
 * rippling or ended. Begin records a request, and the next Step turns it into a rippling wave by
 * calling the boss's wave setup and resetting Phase. Each later Step advances Phase and rebuilds
 * the shape until the boss reports the wave has ended. LatchDisplay snapshots the result into
 * DisplayedWave.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

public sealed partial class PhantoonBodyWaveEffect : IStateGraphNode
{
    private PhantoonBodyWaveEffect.WaveState _wave;
    private PhantoonWaveShape _built;

    internal bool Active
    {
        get
        {
            return SetUpWave is RipplingWave;
        }
    }

    /// <summary>
    /// While a request is pending, this reports the state that the request replaces, so Active and
    /// CurrentWave keep describing the old wave until the next Step.
    /// </summary>
    private PhantoonBodyWaveEffect.WaveState SetUpWave
    {
        get
        {
            if (_wave is not RequestedWave requested) return _wave;
            return requested.Replacing;
        }
    }

    internal RotationAngle Phase { get; set; }
    public PhantoonWave? DisplayedWave { get; private set; }

    internal PhantoonWave? CurrentWave
    {
        get
        {
            WaveState? current = SetUpWave;
            if (current is null) return null;
            return Describe(current.Length, _built);
        }
    }

    internal static PhantoonWave Describe(PhantoonWaveLength length, PhantoonWaveShape shape)
    {
        return new PhantoonWave(shape.Amplitude, shape.Phase.ToTrigonometryAngle(), Period(length));
    }

    /// <summary>
    /// Only the Short and Long lengths are given periods here.
    /// </summary>
    private static readonly IdentityTable<PhantoonWaveLength, int> PeriodByLength =
        new IdentityTable<PhantoonWaveLength, int>(new Dictionary<PhantoonWaveLength, int>
        {
            [PhantoonWaveLength.Short] = PhantoonWaveDefinitions.ShortPeriod,
            [PhantoonWaveLength.Long] = PhantoonWaveDefinitions.LongPeriod,
        });

    private static int Period(PhantoonWaveLength length)
    {
        return PeriodByLength[length];
    }

    // Keeps the wave's phase and drops its amplitude.
    public void InitializeDeathScroll()
    {
        _built = new PhantoonWaveShape(_built.Phase, default(UnsignedSixteenSixteen));
    }

    public void Begin(PhantoonWaveLength length)
    {
        // Wrapping SetUpWave rather than _wave means a second Begin before Step replaces the
        // pending request instead of nesting one request inside another.
        _wave = new RequestedWave(length, SetUpWave);
    }

    public void Step(PhantoonEnemyState boss)
    {
        if (_wave is RequestedWave requested)
        {
            boss.Wave.SetUp();
            // _built is not rebuilt on this transition; the new shape first appears on the next
            // rippling Step.
            _wave = new RipplingWave(requested.Length);
            Phase = PhantoonWaveDefinitions.InitialPhase;
            return;
        }

        if (_wave is not RipplingWave rippling) return;
        if (boss.Wave.HasEnded)
        {
            _wave = new EndedWave(rippling.Length);
            return;
        }

        // Phase accumulates one boss phase step per call, and the shape pairs it with the boss's
        // current amplitude.
        Phase += boss.Wave.PhaseStep;
        _built = new PhantoonWaveShape(Phase, boss.Wave.Amplitude);
    }

    public void LatchDisplay()
    {
        // A requested or ended wave clears the display to null.
        DisplayedWave = Active ? CurrentWave : null;
    }

    private abstract partial record WaveState(PhantoonWaveLength Length);

    private sealed partial record RipplingWave(PhantoonWaveLength Length) : WaveState(Length);
    private sealed partial record EndedWave(PhantoonWaveLength Length) : WaveState(Length);

    private sealed partial record RequestedWave(PhantoonWaveLength Length, WaveState Replacing) : WaveState(Length);

}
