using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// The half-size definitions a facing or segment assigns a collision
/// shape, in world pixels of the game's Y-down world.
/// </summary>
internal static partial class SamusPoseCollisionDefinitions
{
    /// <summary>
    /// The smallest upright half-height.
    /// </summary>
    internal const int SmallestUprightYRadius = 8;

    /// <summary>
    /// The shared horizontal half-width of the collision shapes.
    /// </summary>
    internal const int HorizontalRadius = 5;

    /// <summary>
    /// The forward-facing shape's half-height.
    /// </summary>
    internal const int ForwardFacingYRadius = 24;

    /// <summary>
    /// The forward-facing posture's setup lift, in pixels.
    /// </summary>
    internal const int ForwardFacingSetupLift = 3;

    /// <summary>
    /// The intermediate shape's expansion beyond its base at each edge,
    /// in pixels.
    /// </summary>
    internal const int IntermediateProbeExpansion = 8;

    /// <summary>
    /// The crouch jump's lift, in pixels.
    /// </summary>
    internal const int CrouchJumpLift = 10;

    /// <summary>
    /// The class holds no saved state. It registers only its name and the offset type of
    /// NormalJumpLift.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusPoseCollisionDefinitions))) return;
        __registry.Name(typeof(SamusPoseCollisionDefinitions),
            new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseCollisionDefinitions"));
        // Offset16<RoomPixels> is the type of NormalJumpLift, so it is registered with this class.
        Offset16<RoomPixels>.__StateRegister(__registry);
    }

    /// <summary>
    /// The normal jump's lift offset.
    /// </summary>
    internal static Offset16<RoomPixels> NormalJumpLift { get; }
        = new(0, 1);
}
