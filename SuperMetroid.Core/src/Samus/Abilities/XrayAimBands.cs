using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The X-ray beam's aim choices, drawn as a chain of angle bands: the first band whose
/// <see cref="XrayAimBand.Below"/> bound the analog angle lies under takes its pose; an angle
/// at or past every band takes <see cref="AtAndPast"/>.
/// </summary>
internal sealed partial record XrayAimBands(
    IReadOnlyList<XrayAimBand> Below,
    SamusAnimationFrame AtAndPast)
{
    /// <summary>Maps the analog angle to the aim pose it selects.</summary>
    internal SamusAnimationFrame AimAt(RotationAngle angle)
    {
        // First match wins, so bands must run in ascending bound order; an empty list sends every
        // angle to AtAndPast.
        foreach (XrayAimBand band in Below)
            if (angle < band.Below)
                return band.Aim;
        // The comparison is strict, so an angle equal to a bound falls through.
        return AtAndPast;
    }
}
