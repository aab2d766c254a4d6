namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>Where a Kraid belly spike comes out, against the line of his body.</summary>
public enum KraidLintEmergence
{
    OnBodyLine,
    LeftOfBodyLine,
}
