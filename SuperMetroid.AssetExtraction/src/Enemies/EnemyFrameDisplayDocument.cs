/*
 * Defines the JSON shape of enemy display bindings: a version number plus ordinary and multipart
 * frame-name maps.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

[StateGraph]
internal sealed partial record EnemyFrameDisplayDocument
{
    public required int Version { get; init; }
    public required Dictionary<string, string> DisplayFrames { get; init; }
    public required Dictionary<string, string> MultipartDisplayFrames { get; init; }
}
