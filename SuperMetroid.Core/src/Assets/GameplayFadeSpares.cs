namespace SuperMetroid.Core.Assets;

/// <summary>What a gameplay display fade leaves unfaded: nothing, the backgrounds, or Samus.</summary>
public enum GameplayFadeSpares
{
    Nothing,
    Backgrounds,
    Samus,
}
