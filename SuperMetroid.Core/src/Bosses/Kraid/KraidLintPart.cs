namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>Kraid's three belly spikes, top to bottom.</summary>
internal enum KraidLintPart
{
    Top,
    Middle,
    Bottom,
}
