using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.World.Artwork;

/// <summary>The frames of the Ceres furnace that the encounter gallery draws for the baby in its container.</summary>
internal static partial class CeresFurnaceFrameDefinitions
{
    /// <summary>The baby seen as a silhouette through the furnace.</summary>
    internal const EnemyFrameId Silhouetted = EnemyFrameId.CeresFurnaceSilhouetted;
}
