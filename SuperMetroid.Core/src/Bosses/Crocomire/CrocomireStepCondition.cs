namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>When a Crocomire step moves it: always, unless a hit is pending, or while it is on screen.</summary>
public enum CrocomireStepCondition
{
    Always,
    UnlessHitPending,
    WhileOnScreen,
}
