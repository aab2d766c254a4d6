namespace SuperMetroid.Core.Assets;

/// <summary>
/// Which way a gradual colour fade runs: toward its endpoint colour, or from it.
/// </summary>
public enum GradualFadeDirection
{
    Toward,
    From,
}
