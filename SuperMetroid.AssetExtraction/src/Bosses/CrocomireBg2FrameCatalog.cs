/*
 * Exposes Crocomire's layer-2 frames as a shared enemy frame catalog, obtainable only by loading
 * JSON.
 */
namespace SuperMetroid.AssetExtraction.Bosses;

using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.Core;

/// <summary>Crocomire's layer-2 spritemap frames.</summary>
public sealed partial class CrocomireBg2FrameCatalog : IStateGraphNode
{
    private CrocomireBg2FrameCatalog(EnemyBg2FrameCatalog frames) => this.Writes = frames;

    internal EnemyBg2FrameCatalog Writes
    {
        get;
    }

    /// <summary>
    /// The private constructor makes this the sole factory, delegating parsing to the shared enemy
    /// loader with Crocomire's fixed definitions.
    /// </summary>
    public static CrocomireBg2FrameCatalog Load(Stream json) =>
        new(EnemyBg2Frames.Load(json, CrocomireBg2FrameDefinitions.Frames,
            7, "Crocomire"));
}
