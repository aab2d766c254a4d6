namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Reports only whether this movement step started the bubble.
/// </summary>
public readonly partial record struct CrystalFlashMovementResult(bool BubbleStarted);
