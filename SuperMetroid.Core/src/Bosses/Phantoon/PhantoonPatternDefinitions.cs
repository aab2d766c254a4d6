using System.Collections.Generic;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// Catalog of Phantoon's boss-fight patterns as typed data tables.
/// </summary>
public static partial class PhantoonPatternDefinitions
{
    /// <summary>
    /// Kept as a const, so each use site compiles in the literal 300 rather than reading a field.
    /// Being internal, it is visible only to this assembly and any friend assemblies, which must be
    /// rebuilt together when it changes.
    /// </summary>
    internal const int RoundDamageThreshold = 300;

    /// <summary>
    /// Maps each compass direction to the gazing-eye animation that looks toward it.
    /// </summary>
    internal static readonly IdentityTable<CompassDirection, PhantoonPartSegment> EyeGazeAnimations
        = new IdentityTable<CompassDirection, PhantoonPartSegment>(
            new Dictionary<CompassDirection, PhantoonPartSegment>
            {
                [CompassDirection.Up] = PhantoonPartSegment.EyeLookingUp,
                [CompassDirection.UpRight] = PhantoonPartSegment.EyeLookingUpRight,
                [CompassDirection.Right] = PhantoonPartSegment.EyeLookingRight,
                [CompassDirection.DownRight] = PhantoonPartSegment.EyeLookingDownRight,
                [CompassDirection.Down] = PhantoonPartSegment.EyeLookingDown,
                [CompassDirection.DownLeft] = PhantoonPartSegment.EyeLookingDownLeft,
                [CompassDirection.Left] = PhantoonPartSegment.EyeLookingLeft,
                [CompassDirection.UpLeft] = PhantoonPartSegment.EyeLookingUpLeft,
            });
}
