using System.Text.Json.Serialization;

using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

/// <summary>
/// One line of a message and where it starts.
/// </summary>
[StateGraph]
public sealed partial record EscapeTypewriterLineDocument
{
    /// <summary>
    /// Both members are required, so deserializing a line without Start or Text fails instead of
    /// leaving it unset.
    /// </summary>
    [JsonInclude]
    public required Position16<PlanePixels> Start { get; init; }

    [JsonInclude]
    public required string Text { get; init; }
}

/// <summary>
/// The lines of one message, in order.
/// </summary>
[StateGraph]
public sealed partial record EscapeTypewriterMessageDocument
{
    [JsonInclude]
    public required EscapeTypewriterLineDocument[] Lines { get; init; }
}
