namespace SuperMetroid.Core.Enemies.Waver;

/// <summary>Gliding is value 0, so a Waver starts gliding.</summary>
public enum WaverAction
{
    Gliding,
    Spinning,
    SpinFinished
}
