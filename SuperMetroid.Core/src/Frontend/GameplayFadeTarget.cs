namespace SuperMetroid.Core.Frontend;

/// <summary>What the gameplay fade-in hands over to: ordinary gameplay, or the arrival at Ceres.</summary>
public enum GameplayFadeTarget
{
    Gameplay,
    CeresArrival,
}
