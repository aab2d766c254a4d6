namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>Kraid's two fingernails.</summary>
internal enum KraidNailPart
{
    First,
    Second,
}
