namespace SuperMetroid.Core.Frontend;

/// <summary>
/// What a running phase's frame does to the random sequence: advance it once, leave it to the
/// gameplay runtime, re-seed it as at power-on, or run the room's liquid wave and statue descent
/// before advancing it.
/// </summary>
public enum PhaseRandomStep
{
    Advance,
    RuntimeOwned,
    Reseed,
    LiquidWaveAndStatueDescentThenAdvance,
}
