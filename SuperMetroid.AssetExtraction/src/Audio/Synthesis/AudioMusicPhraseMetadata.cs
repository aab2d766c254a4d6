/*
 * Holds a phrase's id, address and list of channel program names as a state graph node.
 */
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

public sealed partial record AudioMusicPhraseMetadata(
    string Id,
    int Address,
    IReadOnlyList<string> ChannelPrograms) : IStateGraphNode
{
    /// <summary>
    /// Passed through Ensure.BetweenInclusive with bounds 0 and 65535 on construction; a
    /// with-expression sets Address without rerunning this initializer.
    /// </summary>
    public int Address { get; init; } = Ensure.BetweenInclusive(0, ushort.MaxValue, Address);
}
