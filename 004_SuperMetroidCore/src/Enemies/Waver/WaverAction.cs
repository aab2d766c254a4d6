namespace SuperMetroid.Core.Enemies.Waver;

/// <summary>What a waver is doing: gliding, spinning, or done with a spin.</summary>
public enum WaverAction
{
    Gliding,
    Spinning,
    SpinFinished,
}
