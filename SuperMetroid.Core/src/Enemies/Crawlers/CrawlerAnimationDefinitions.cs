/*
 * Maps each crawler animation family to the animation segments it plays on the left wall, right
 * wall, ceiling and floor. The mapping is one read-only static table that is built during static
 * initialization and shared by all crawlers.
 */
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Crawlers;

/// <summary>
/// Provides <see cref="CrawlerAnimationDefinition"/> values.
/// </summary>
[StateGraph(NodeKind.Catalog)]
internal static partial class CrawlerAnimationDefinitions
{
    /// <summary>
    /// The table lists four families. Shared, Sciser and Zero each use a separate segment for every
    /// surface. Viola uses ViolaIdle for all four surfaces, so its animation stays the same when
    /// the surface changes.
    /// </summary>
    internal static readonly IdentityTable<CrawlerAnimationFamily, CrawlerAnimationDefinition> Families = new(
        new Dictionary<CrawlerAnimationFamily, CrawlerAnimationDefinition>
        {
            [CrawlerAnimationFamily.Shared] = new(
                OnLeftWall: CrawlerSegment.SpinyCrawlerOnLeftWall,
                OnRightWall: CrawlerSegment.SpinyCrawlerOnRightWall,
                OnCeiling: CrawlerSegment.SpinyCrawlerOnCeiling,
                OnFloor: CrawlerSegment.SpinyCrawlerOnFloor
            ),
            [CrawlerAnimationFamily.Viola] = new(
                OnLeftWall: CrawlerSegment.ViolaIdle,
                OnRightWall: CrawlerSegment.ViolaIdle,
                OnCeiling: CrawlerSegment.ViolaIdle,
                OnFloor: CrawlerSegment.ViolaIdle
            ),
            [CrawlerAnimationFamily.Sciser] = new(
                OnLeftWall: CrawlerSegment.SciserOnLeftWall,
                OnRightWall: CrawlerSegment.SciserOnRightWall,
                OnCeiling: CrawlerSegment.SciserOnCeiling,
                OnFloor: CrawlerSegment.SciserOnFloor
            ),
            [CrawlerAnimationFamily.Zero] = new(
                OnLeftWall: CrawlerSegment.ZeroOnLeftWall,
                OnRightWall: CrawlerSegment.ZeroOnRightWall,
                OnCeiling: CrawlerSegment.ZeroOnCeiling,
                OnFloor: CrawlerSegment.ZeroOnFloor
            ),
        }
    );
}
