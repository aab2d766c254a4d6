namespace SuperMetroid.Core.Enemies.MorphBallEye;

/// <summary>
/// Mount-specific spawn settings; Side reaches the species only through the state initialization.
/// </summary>
internal sealed partial record MorphBallEyeMountSpawnSettings(
    MorphBallEyeMountSide Side)
    : MorphBallEyeSpawnSettings;
