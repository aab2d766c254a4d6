namespace SuperMetroid.Core.Compatibility;

using System.Diagnostics.CodeAnalysis;

/// <summary>
/// The row at which each kind of damaging hit on Kraid's mouth is reckoned to reach it.
/// </summary>
public static partial class KraidMouthHitReach
{
    private const int ChargedBeamRow = 4113;
    private const int MissileRow = 257;
    private const int SuperMissileRow = 513;
    /// <summary>
    /// Both placed-bomb rows are negative, so they lie below every non-negative row here.
    /// </summary>
    private const int PlacedBombRow = -31487;
    private const int SpreadBombRow = 1281;
    private const int PlacedPowerBombRow = -31999;

    /// <summary>
    /// A kind of hit that damages the mouth.
    /// </summary>
    public enum DamagingHit
    {
        /// <summary>
        /// A charged beam.
        /// </summary>
        ChargedBeam,

        /// <summary>
        /// A missile.
        /// </summary>
        Missile,

        /// <summary>
        /// A super missile.
        /// </summary>
        SuperMissile,

        /// <summary>
        /// A bomb left in place.
        /// </summary>
        PlacedBomb,

        /// <summary>
        /// A spread bomb.
        /// </summary>
        SpreadBomb,

        /// <summary>
        /// A power bomb left in place.
        /// </summary>
        PlacedPowerBomb,
    }

    /// <summary>
    /// The highest row at which the given kind of hit reaches the mouth.
    /// </summary>
    /// <param name="hit">The kind of damaging hit.</param>
    /// <returns>The row for that kind of hit.</returns>
    public static int HighestReachingRow(DamagingHit hit)
    {
        // The default arm throws for any value outside the six named hits, such as an integer cast
        // to the enum. A new member needs its own arm and row.
        return hit switch
        {
            DamagingHit.ChargedBeam => ChargedBeamRow,
            DamagingHit.Missile => MissileRow,
            DamagingHit.SuperMissile => SuperMissileRow,
            DamagingHit.PlacedBomb => PlacedBombRow,
            DamagingHit.SpreadBomb => SpreadBombRow,
            DamagingHit.PlacedPowerBomb => PlacedPowerBombRow,
            _ => throw new ArgumentOutOfRangeException(nameof(hit), hit, "Undefined damaging mouth hit."),
        };
    }
}
