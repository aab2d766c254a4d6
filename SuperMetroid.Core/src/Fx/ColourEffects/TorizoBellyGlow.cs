namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>The torizo whose belly glows.</summary>
public enum TorizoBellyGlow
{
    BombTorizo,
    GoldenTorizo,
}
