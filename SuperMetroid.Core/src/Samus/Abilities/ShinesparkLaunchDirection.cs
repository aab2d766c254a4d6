using System.Collections.Concurrent;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>One-to-one pairing of the left-facing and right-facing shinespark launch.</summary>
/// <remarks>
/// Shinespark launches come in axis pairs. Holding one launch per facing keeps the pairing
/// intact, and a consumer resolves the concrete launch with the <see cref="SamusFacingDirection"/>
/// it is faced with.
/// </remarks>
public sealed partial class ShinesparkLaunchDirection : IStateGraphNode
{
    /// <summary>The horizontal launch pair.</summary>
    public static ShinesparkLaunchDirection Horizontal { get; } =
        new(ShinesparkLaunch.HorizontalRight, ShinesparkLaunch.HorizontalLeft);

    /// <summary>The vertical launch pair.</summary>
    public static ShinesparkLaunchDirection Vertical { get; } = new(ShinesparkLaunch.VerticalRight, ShinesparkLaunch.VerticalLeft);

    /// <summary>The diagonal launch pair.</summary>
    public static ShinesparkLaunchDirection Diagonal { get; } = new(
        ShinesparkLaunch.DiagonalRight,
        ShinesparkLaunch.DiagonalLeft);

    /// <summary>
    /// Private, so callers use one of the three static pairs rather than pairing launches
    /// themselves. For treats every facing other than Left as right.
    /// </summary>
    private ShinesparkLaunchDirection(ShinesparkLaunch facingRight, ShinesparkLaunch facingLeft)
    {
        // Arguments arrive right first, then left; each static pair passes its Right launch first,
        // so swapping the order would mirror every launch.
        FacingRight = facingRight;
        FacingLeft = facingLeft;
    }

    /// <summary>The launch performed when facing right.</summary>
    public ShinesparkLaunch FacingRight { get; }

    /// <summary>The launch performed when facing left.</summary>
    public ShinesparkLaunch FacingLeft { get; }

    /// <summary>Resolves the launch this directional family contributes for a given facing.</summary>
    public ShinesparkLaunch For(SamusFacingDirection facing) =>
        facing == SamusFacingDirection.Left ? FacingLeft : FacingRight;
}
