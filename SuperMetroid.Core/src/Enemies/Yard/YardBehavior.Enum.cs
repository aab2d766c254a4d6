/*
 * Six Yard behaviours, alphabetical; AggressiveCrawling is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Yard;

public enum YardBehavior
{
    AggressiveCrawling,
    BeamLaunched,
    Dropped,
    Hiding,
    Kicked,
    NormalCrawling
}
