namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// The outcome of one collision check along the grapple while swinging.
/// </summary>
internal readonly partial record struct GrappleSwingCollisionResult(
    int? StruckPointFromHand)
{
    /// <summary>
    /// Null means no strike; Struck records the point from the hand.
    /// </summary>
    internal static GrappleSwingCollisionResult Clear => new(null);

    internal static GrappleSwingCollisionResult Struck(int pointFromHand) =>
        new(pointFromHand);

    /// <summary>Whether a point of the body struck something.</summary>
    internal bool Collided => StruckPointFromHand is not null;
}
