namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>Faithful count of deterministic text characters visible in the current sequence.</summary>
public readonly partial record struct EndingTypewriterTyping(int Characters);
