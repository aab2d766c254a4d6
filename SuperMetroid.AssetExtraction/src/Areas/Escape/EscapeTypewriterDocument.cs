/*
 * A versioned state-graph node that holds typewriter message documents keyed by string.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

public sealed partial record EscapeTypewriterDocument : IStateGraphNode
{
    public required int Version { get; init; }

    public required Dictionary<string, EscapeTypewriterMessageDocument> Messages { get; init; }
}
