/*
 * Gives the fall acceleration for a statue piece from what the first projectile place holds. A
 * free place gives zero, and a statue piece there gives that piece's own acceleration. Another
 * projectile, or any holding the switch does not list, throws InvalidOperationException.
 */
using System;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

public static partial class FirstPlaceFallAcceleration
{
    public static SignedEightEight Of(FirstPlaceHolding firstPlace)
    {
        return firstPlace switch
        {
            FirstPlaceHolding.Free => SignedEightEight.Zero,
            FirstPlaceHolding.StatuePiece statuePiece => statuePiece.Acceleration,
            FirstPlaceHolding.OtherProjectile => throw new InvalidOperationException("A falling statue piece read the first projectile place while it held a projectile that is not a statue piece."),
            _ => throw new InvalidOperationException($"Undefined first projectile place holding {firstPlace}."),
        };
    }
}
