namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>
/// Band counts from zero and ErasedAfterSteps from one; PictureDissolve rejects other values.
/// </summary>
public readonly partial record struct DissolvingPixel(int Band, int ErasedAfterSteps);
