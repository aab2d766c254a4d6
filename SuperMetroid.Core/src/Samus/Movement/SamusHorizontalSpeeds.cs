using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The horizontal-movement speed triple: acceleration, maximum speed and
/// deceleration, each held as an unsigned 16.16 fixed-point value.
/// </summary>
public readonly partial record struct SamusHorizontalSpeeds(
    UnsignedSixteenSixteen Acceleration,
    UnsignedSixteenSixteen MaximumSpeed,
    UnsignedSixteenSixteen Deceleration
)
{
}
