using System.Collections.Generic;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// DisplayFrames maps a frame to the frame drawn in its place; that target must be a key in Frames.
/// </summary>
internal sealed partial record EnemyExtendedFrameSelection(
    Dictionary<EnemyFrameId, EnemyExtendedDrawComponent[]> Frames,
    Dictionary<EnemyFrameId, EnemyFrameId> DisplayFrames);
