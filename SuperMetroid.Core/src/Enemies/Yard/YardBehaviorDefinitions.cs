/*
 * Gives each Yard behavior a fixed set of flags saying whether the enemy is airborne, watches
 * Samus, is solid and takes hits, held in one read-only table shared by all callers.
 */
namespace SuperMetroid.Core.Enemies.Yard;

internal static partial class YardBehaviorDefinitions
{
    /// <summary>
    /// Only these six behaviors have entries, so indexing with any other value throws. Dropped is
    /// the only state that is neither solid nor hittable.
    /// </summary>
    internal static readonly IReadOnlyDictionary<YardBehavior, YardBehaviorDefinition> Behaviors =
        new Dictionary<YardBehavior, YardBehaviorDefinition>
        {
            [YardBehavior.NormalCrawling] = new(Airborne: false, WatchesSamus: true, Solid: true, TakesHits: true),
            [YardBehavior.AggressiveCrawling] = new(Airborne: false, WatchesSamus: false, Solid: true, TakesHits: true),
            [YardBehavior.Hiding] = new(Airborne: false, WatchesSamus: true, Solid: true, TakesHits: true),
            [YardBehavior.Dropped] = new(Airborne: true, WatchesSamus: false, Solid: false, TakesHits: false),
            [YardBehavior.Kicked] = new(Airborne: true, WatchesSamus: false, Solid: true, TakesHits: false),
            [YardBehavior.BeamLaunched] = new(Airborne: true, WatchesSamus: false, Solid: false, TakesHits: true),
        };
}
