namespace SuperMetroid.Core.Enemies.Yard;

internal enum YardBehavior
{
    AggressiveCrawling,
    BeamLaunched,
    Dropped,
    Hiding,
    Kicked,
    NormalCrawling
}
