using System;
using System.Collections.Generic;

using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>Names one sound effect and the sequencer program on each of its channels.</summary>
/// <param name="Command">The command word that plays it.</param>
/// <param name="Id">Its stable id.</param>
/// <param name="StreamPointer">The sequence-byte pointer of its entry.</param>
/// <param name="Policy">The policy naming its eligible voice set.</param>
/// <param name="ChannelPrograms">The programs it plays, one per channel, by identity.</param>
[StateGraph]
public sealed partial record AudioSoundEffectMetadata(
    [property: StateGraph(0)] int Command,
    [property: StateGraph(1)] string Id,
    [property: StateGraph(2)] int StreamPointer,
    [property: StateGraph(3)] string Policy,
    [property: StateGraph, StateGraph(4)] IReadOnlyList<string> ChannelPrograms)
{
    /// <summary>
    /// Redeclaring the positional property lets its initializer check the constructor argument, so
    /// a command outside one byte (0 to 255) throws at construction.
    /// </summary>
    public int Command { get; init; } = Ensure.BetweenInclusive(0, 0xFF, Command, nameof(Command));

    /// <summary>
    /// The pointer must fit 16 bits, 0 to 0xFFFF.
    /// </summary>
    public int StreamPointer { get; init; } = Ensure.BetweenInclusive(0, 0xFFFF, StreamPointer, nameof(StreamPointer));

    /// <summary>
    /// Null and empty both throw, so every effect keeps a named voice policy.
    /// </summary>
    public string Policy { get; init; } =
        !string.IsNullOrEmpty(Policy) ? Policy : throw new ArgumentException("A sound effect names its policy.", nameof(Policy));
}

/// <summary>Names one placed instrument sample and the sample-BRR block it reads from.</summary>
/// <param name="Source">The instrument-table entry its block pointer came from.</param>
/// <param name="StartAddress">The chip address the block starts at.</param>
/// <param name="LoopAddress">The chip address the loop re-reads from.</param>
/// <param name="SampleId">Its stable id.</param>
[StateGraph]
public sealed partial record AudioSampleMetadata(
    [property: StateGraph(0)] int Source,
    [property: StateGraph(1)] int StartAddress,
    [property: StateGraph(2)] int LoopAddress,
    [property: StateGraph(3)] string SampleId)
{
    /// <summary>
    /// The source entry must fit one byte, 0 to 255.
    /// </summary>
    public int Source { get; init; } = Ensure.BetweenInclusive(0, 0xFF, Source, nameof(Source));

    /// <summary>
    /// Start and loop each fit a 16-bit chip address; their order is not checked.
    /// </summary>
    public int StartAddress { get; init; } = Ensure.BetweenInclusive(0, 0xFFFF, StartAddress, nameof(StartAddress));

    public int LoopAddress { get; init; } = Ensure.BetweenInclusive(0, 0xFFFF, LoopAddress, nameof(LoopAddress));
}
