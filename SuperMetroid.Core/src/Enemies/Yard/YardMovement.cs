/*
 * Four Yard movement kinds; Airborne is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Yard;

public enum YardMovement
{
    Airborne,
    Crawling,
    Hiding,
    HoldingStill
}
