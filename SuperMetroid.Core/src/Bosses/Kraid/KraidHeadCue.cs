namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The sounds Kraid's head animations cue.</summary>
internal enum KraidHeadCue
{
    Roar,
    DyingCry,
}
