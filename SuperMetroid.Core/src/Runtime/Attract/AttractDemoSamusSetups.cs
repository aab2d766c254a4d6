using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Runtime.Attract;

/// <summary>The closed set of stock attract demo staging setups (<see cref="AttractDemoSamusSetup"/>), exposed as a
/// state graph catalog of instance properties.</summary>
[StateGraph, StateGraphCatalog]
public static partial class AttractDemoSamusSetups
{
    /// <summary>Landing-site staging: applies the forward-facing pose setup
    /// (see <see cref="AttractDemoSamusSetup.ForwardFacing"/>).</summary>
    public static AttractDemoSamusSetup.ForwardFacing LandingSite { get; } = new();

    /// <summary>Standing spawn: <see cref="SamusPoseId.FacingRightNormalPose"/>, energy untouched.</summary>
    public static AttractDemoSamusSetup.Posed StandingRight { get; } = new(SamusPoseId.FacingRightNormalPose);

    /// <summary>Standing spawn, mirrored: <see cref="SamusPoseId.FacingLeftNormalPose"/>, energy untouched.</summary>
    public static AttractDemoSamusSetup.Posed StandingLeft { get; } = new(SamusPoseId.FacingLeftNormalPose);

    /// <summary>Low-health variant: energy 20 in a <see cref="SamusPoseId.FacingLeftNormalPose"/>.</summary>
    public static AttractDemoSamusSetup.Posed LowHealthLeft { get; } = new(SamusPoseId.FacingLeftNormalPose, 20);

    /// <summary>Morph ball moving left: <see cref="SamusPoseId.MorphBallMovingLeftPose"/>, energy untouched.</summary>
    public static AttractDemoSamusSetup.Posed MorphLeft { get; } = new(SamusPoseId.MorphBallMovingLeftPose);

    /// <summary>Mid-air fall: <see cref="SamusPoseId.FallingLeftPose"/>, energy untouched.</summary>
    public static AttractDemoSamusSetup.Posed FallingLeft { get; } = new(SamusPoseId.FallingLeftPose);

    /// <summary>Mid-air diagonal-right shinespark launch.</summary>
    public static AttractDemoSamusSetup.Shinespark DiagonalShinespark { get; } = new(ShinesparkLaunch.DiagonalRight);

    /// <summary>Horizontal-left shinespark launch.</summary>
    public static AttractDemoSamusSetup.Shinespark HorizontalShinespark { get; } = new(ShinesparkLaunch.HorizontalLeft);
}
