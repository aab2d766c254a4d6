using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The one sixteen-bit draw state every common routine advances, seeded at
/// power-on.
/// SuperMetroid/bank80.asm:8273-8327
/// </summary>
public sealed partial class SharedRandom : IStateGraphNode
{
    /// <summary>
    /// Starts from the power-on draw state.
    /// </summary>
    public SharedRandom() => State = SharedRandomDefinitions.PowerOnState;

    /// <summary>
    /// The internal setter lets this assembly install a state directly. Public callers change it
    /// only through Advance, Generate or Reseed.
    /// </summary>
    public SharedRandomState State { get; internal set; }

    /// <summary>
    /// Reads the last generated value without advancing.
    /// SuperMetroid/bank80.asm:8273-8284 (GetRandomNumber)
    /// </summary>
    public int Read() => State.Value;

    /// <summary>
    /// Generates the next value and makes it the last-read value.
    /// SuperMetroid/bank80.asm:8295-8327 (Generate_your_next_random_number)
    /// </summary>
    public int Generate()
    {
        // Generate is Advance followed by Read. Read keeps returning this same value until the
        // next advance.
        Advance();
        return State.Value;
    }

    /// <summary>
    /// Runs the generator without reading the result.
    /// SuperMetroid/bank80.asm:8291 (GenerateRandomNum)
    /// </summary>
    public void Advance() => State = State.Next();

    /// <summary>
    /// Installs the reseed's seed.
    /// SuperMetroid/bank80.asm:22029-22051 (LoadGameResetSeedTime)
    /// </summary>
    public void Reseed(SpeciesRandomReseed reseed) => State = Ensure.NotNull(reseed).Seed;

    /// <summary>
    /// Installs the power-on state.
    /// </summary>
    internal void SeedPowerOn() => State = SharedRandomDefinitions.PowerOnState;

    /// <summary>
    /// Swaps the draw state's halves for the liquid-height stir.
    /// SuperMetroid/compatibility/liquid-level-loop-randomization.asm:170-211 (RNGDestinationHeightShufflerLoop)
    /// </summary>
    internal void StirForLiquidWave() => State = State.WithHalvesSwapped();
}

/// <summary>
/// Definitions for the shared draw state.
/// </summary>
internal static partial class SharedRandomDefinitions
{
    /// <summary>The state every run starts from.</summary>
    internal static SharedRandomState PowerOnState { get; } = new(0x61);
}
