namespace SuperMetroid.Core.Enemies.Skultera;

internal enum SkulteraSegment
{
    SwimLeft,
    SwimRight,
    SwimmingLeft,
    SwimmingRight,
    TurnLeftToRight,
    TurnRightToLeft,
    TurningLeft,
    TurningRight
}
