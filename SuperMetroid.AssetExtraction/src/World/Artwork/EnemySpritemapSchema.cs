using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.World.Artwork;

/// <summary>
/// Names the enemy spritemap schema.
/// </summary>
internal static partial class EnemySpritemapSchema
{
    /// <summary>The content revision for the whole schema.</summary>
    internal const int Revision = 70;
}
