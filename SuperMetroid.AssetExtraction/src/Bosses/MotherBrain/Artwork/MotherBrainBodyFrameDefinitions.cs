/*
 * Holds FrameCount, a constant of 16, in a static partial class.
 */
using SuperMetroid.Core;
using System.Collections.Immutable;
using System.Collections.Concurrent;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

static partial class MotherBrainBodyFrameDefinitions
{
    internal const int FrameCount = 16;
}
