namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>Where Kraid's arm stands in its swing: still, swinging before its pause, or swinging past it.</summary>
internal enum KraidArmSwing
{
    Stationary,
    BeforePause,
    PastPause,
}
