using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Inert metadata about a standalone sound-effect program.
/// </summary>
/// <param name="Id">Stable source identifier.</param>
/// <param name="Address">SPC700 bank-local source address, or zero when unknown.</param>
/// <param name="ByteCapacity">Source-eligible byte capacity.</param>
/// <param name="Instructions">Structured Effect-of-Sound driver instructions.</param>
public sealed partial record AudioSoundProgramMetadata(
    [property: StateGraph(RestorationOrder = 0)] string Id,
    int Address,
    [property: StateGraph(RestorationOrder = 2)] int ByteCapacity,
    [property: StateGraph(RestorationOrder = 3)] IReadOnlyList<AudioSoundInstructionMetadata> Instructions) : IStateGraphNode
{
    /// <summary>
    /// SPC700 bank-local source address.
    /// </summary>
    [StateGraph(RestorationOrder = 1)]
    public int Address { get; init; } = Ensure.BetweenInclusive(0, 65_535, Address);
}
