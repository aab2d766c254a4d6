using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// What first holds a spot: nothing, a statue piece with its acceleration, or another projectile.
/// </summary>
public abstract partial record FirstPlaceHolding : IStateGraphNode
{
    /// <summary>Nothing holds the spot.</summary>
    public sealed partial record Free : FirstPlaceHolding;

    /// <summary>Another projectile holds the spot.</summary>
    public sealed partial record OtherProjectile : FirstPlaceHolding;

    /// <summary>A statue piece holds the spot.</summary>
    /// <param name="Acceleration">The piece's acceleration.</param>
    public sealed partial record StatuePiece(SignedEightEight Acceleration) : FirstPlaceHolding;
}
