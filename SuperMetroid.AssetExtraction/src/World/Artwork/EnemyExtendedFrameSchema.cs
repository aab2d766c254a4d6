/*
 * Holds the fixed revision number, 30, of the extended enemy frame schema.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.World.Artwork;

[StateGraph(Name = global::SuperMetroid.AssetExtraction.StateGraphNames.World + ".Artwork.EnemyExtendedFrameSchema")]
internal static partial class EnemyExtendedFrameSchema
{
    internal const int Revision = 30;
}
