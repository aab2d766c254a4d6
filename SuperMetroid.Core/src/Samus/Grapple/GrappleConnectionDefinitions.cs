/*
 * Holds the fixed lookup data for the grapple beam hooking on, built once when the class is first
 * used and never changed afterwards. A connection is found in two steps: first pick the table for
 * the current policy, then look up the projectile direction. That lookup gives whether Samus
 * swings or is locked in place, and which pose to use. Besides these tables, a short array lists
 * special stops, each at an exact rotation angle with its own pose, Samus offset and resulting
 * phase. A single-step rotation constant sits alongside them for other grapple code to use.
 */
using System.Collections.Frozen;

using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// Authored grapple hook-on connections.
/// </summary>
internal static partial class GrappleConnectionDefinitions
{
    /// <summary>
    /// One rotation step.
    /// </summary>
    internal static readonly RotationAngle ReflectionTurn = RotationAngle.FromSteps(1);

    /// <summary>
    /// A table of tables: the outer key is the connection policy and the inner key is the
    /// projectile direction. Each of the three policies lists the same ten directions. The mutable
    /// dictionaries are only used to build the frozen copies, so nothing can be added or replaced
    /// at runtime. A policy or direction missing from a table would throw if read with the indexer,
    /// so any new enum member needs an entry here. Under Default, the four up directions swing and
    /// the others lock in place with standing poses. MovingVertically makes every direction swing,
    /// with right-side directions using the right swing pose and left-side ones the left. Crouching
    /// follows Default but uses crouching poses for Right, DownRight, DownLeft and Left. For
    /// example, Crouching with Right gives LockedInPlace and GrappleCrouchingRightPose.
    /// </summary>
    internal static readonly FrozenDictionary<GrappleConnectionPolicy, FrozenDictionary<SamusProjectileDirection, GrappleConnection>>
        Directional = new Dictionary<GrappleConnectionPolicy, FrozenDictionary<SamusProjectileDirection, GrappleConnection>>
        {
            [GrappleConnectionPolicy.Default] = new Dictionary<SamusProjectileDirection, GrappleConnection>
            {
                [SamusProjectileDirection.UpFacingRight] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingRightPose),
                [SamusProjectileDirection.UpRight] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingRightPose),
                [SamusProjectileDirection.Right] = new(GrappleConnectionKind.LockedInPlace, SamusPoseId.GrappleStandingRightPose),
                [SamusProjectileDirection.DownRight] = new(GrappleConnectionKind.LockedInPlace, SamusPoseId.GrappleStandingDownRightPose),
                [SamusProjectileDirection.DownFacingRight] = new(GrappleConnectionKind.LockedInPlace, SamusPoseId.GrappleStandingDownLeftPose),
                [SamusProjectileDirection.DownFacingLeft] = new(GrappleConnectionKind.LockedInPlace, SamusPoseId.GrappleStandingDownLeftPose),
                [SamusProjectileDirection.DownLeft] = new(GrappleConnectionKind.LockedInPlace, SamusPoseId.GrappleStandingDownLeftPose),
                [SamusProjectileDirection.Left] = new(GrappleConnectionKind.LockedInPlace, SamusPoseId.GrappleStandingLeftPose),
                [SamusProjectileDirection.UpLeft] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingLeftPose),
                [SamusProjectileDirection.UpFacingLeft] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingLeftPose),
            }.ToFrozenDictionary(),
            [GrappleConnectionPolicy.MovingVertically] = new Dictionary<SamusProjectileDirection, GrappleConnection>
            {
                [SamusProjectileDirection.UpFacingRight] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingRightPose),
                [SamusProjectileDirection.UpRight] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingRightPose),
                [SamusProjectileDirection.Right] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingRightPose),
                [SamusProjectileDirection.DownRight] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingRightPose),
                [SamusProjectileDirection.DownFacingRight] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingRightPose),
                [SamusProjectileDirection.DownFacingLeft] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingLeftPose),
                [SamusProjectileDirection.DownLeft] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingLeftPose),
                [SamusProjectileDirection.Left] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingLeftPose),
                [SamusProjectileDirection.UpLeft] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingLeftPose),
                [SamusProjectileDirection.UpFacingLeft] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingLeftPose),
            }.ToFrozenDictionary(),
            [GrappleConnectionPolicy.Crouching] = new Dictionary<SamusProjectileDirection, GrappleConnection>
            {
                [SamusProjectileDirection.UpFacingRight] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingRightPose),
                [SamusProjectileDirection.UpRight] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingRightPose),
                [SamusProjectileDirection.Right] = new(GrappleConnectionKind.LockedInPlace, SamusPoseId.GrappleCrouchingRightPose),
                [SamusProjectileDirection.DownRight] = new(GrappleConnectionKind.LockedInPlace, SamusPoseId.GrappleCrouchingDownRightPose),
                [SamusProjectileDirection.DownFacingRight] = new(GrappleConnectionKind.LockedInPlace, SamusPoseId.GrappleStandingDownLeftPose),
                [SamusProjectileDirection.DownFacingLeft] = new(GrappleConnectionKind.LockedInPlace, SamusPoseId.GrappleStandingDownLeftPose),
                [SamusProjectileDirection.DownLeft] = new(GrappleConnectionKind.LockedInPlace, SamusPoseId.GrappleCrouchingDownLeftPose),
                [SamusProjectileDirection.Left] = new(GrappleConnectionKind.LockedInPlace, SamusPoseId.GrappleCrouchingLeftPose),
                [SamusProjectileDirection.UpLeft] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingLeftPose),
                [SamusProjectileDirection.UpFacingLeft] = new(GrappleConnectionKind.Swinging, SamusPoseId.GrappleSwingLeftPose),
            }.ToFrozenDictionary(),
        }.ToFrozenDictionary();

    /// <summary>
    /// Special hook-on stops: each pairs an exact angle with a pose, a Samus offset and the resulting grapple phase.
    /// </summary>
    internal static readonly SpecialConnection[] AuthoredStops =
    {
        new(
            Angle: RotationAngle.FromStepFraction(429, 2),
            Pose: SamusPoseId.GrappleCrouchingDownRightPose,
            SamusOffset: new Offset16<RoomPixels>(-30, -24),
            Phase: GrapplePhase.ConnectedLocked),

        new(
            Angle: RotationAngle.FromStepFraction(359, 2),
            Pose: SamusPoseId.GrappleCrouchingDownRightPose,
            SamusOffset: new Offset16<RoomPixels>(-28, -8),
            Phase: GrapplePhase.ConnectedLocked),

        new(
            Angle: RotationAngle.FromStepFraction(213, 2),
            Pose: SamusPoseId.GrappleWallContactRightPose,
            SamusOffset: new Offset16<RoomPixels>(24, 16),
            Phase: GrapplePhase.WallGrab),

        new(
            Angle: RotationAngle.FromStepFraction(231, 2),
            Pose: SamusPoseId.GrappleWallContactLeftPose,
            SamusOffset: new Offset16<RoomPixels>(-8, 16),
            Phase: GrapplePhase.WallGrab),
    };

    /// <summary>
    /// One entry of AuthoredStops. It is a positional readonly record struct, so its four values
    /// are set only through the constructor and two entries are equal when all four values match.
    /// Angle is the rotation at which the stop applies. Pose and Phase are the pose and grapple
    /// phase to switch to. SamusOffset is a room-pixel displacement for Samus, which can be
    /// negative on either axis, as in the first entry's (-30, -24).
    /// </summary>
    internal readonly record struct SpecialConnection(
        RotationAngle Angle,
        SamusPoseId Pose,
        Offset16<RoomPixels> SamusOffset,
        GrapplePhase Phase);
}
