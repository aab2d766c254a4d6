namespace SuperMetroid.Core.Samus;

/// <summary>The input and movement control paths held by the same player mode.</summary>
public readonly partial record struct SamusControlMode(
    SamusInputMode Input,
    SamusMovementMode Movement)
{
    /// <summary>
    /// The default pairing, with both input and movement on the normal path.
    /// </summary>
    internal static SamusControlMode Normal => new(
        SamusInputMode.Normal,
        SamusMovementMode.Normal);
}
