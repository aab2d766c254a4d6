namespace SuperMetroid.Core.Samus;

/// <summary>
/// The samus draygon hold phase: Inactive, Held, HeldMovementTakenOver, ReleasedUnseen.
/// </summary>
public enum SamusDraygonHoldPhase
{
    Inactive,
    Held,
    HeldMovementTakenOver,
    ReleasedUnseen,
}
