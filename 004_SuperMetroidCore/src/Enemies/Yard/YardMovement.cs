namespace SuperMetroid.Core.Enemies.Yard;

internal enum YardMovement
{
    Airborne,
    Crawling,
    Hiding,
    HoldingStill
}
