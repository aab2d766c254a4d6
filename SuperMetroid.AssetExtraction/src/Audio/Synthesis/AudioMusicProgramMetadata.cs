/*
 * Holds a program's id, address, byte capacity and instruction list as a state graph node.
 */
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

public sealed partial record AudioMusicProgramMetadata(
    string Id,
    int Address,
    int ByteCapacity,
    IReadOnlyList<AudioMusicInstructionMetadata> Instructions) : IStateGraphNode
{
    /// <summary>
    /// Passed through Ensure.BetweenInclusive with bounds 0 and 65535 (the ushort range) when the
    /// record is constructed.
    /// </summary>
    public int Address { get; init; } = Ensure.BetweenInclusive(0, ushort.MaxValue, Address);
}
