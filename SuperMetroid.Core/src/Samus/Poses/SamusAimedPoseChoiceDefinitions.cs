/*
 * Holds lookup tables that turn Samus's current projectile aim direction into the pose for an
 * aimed turn, a moonwalk turn into a spin jump, a stop against a wall, or a landing. Each table is
 * keyed by SamusProjectileDirection and is built once in a static property initializer. The
 * jumping, falling and moonwalk tables are exposed as read-only dictionaries, while the standing,
 * crouching, wall-stop and landing tables are wrapped in IdentityTable. In the turn tables,
 * right-side aims pick right-to-left turn poses and left-side aims pick left-to-right ones.
 */
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus.Poses;

internal static partial class SamusAimedPoseChoiceDefinitions
{
    /// <summary>
    /// Has ten keys, and both diagonal-down and straight-down aims on one side map to the same
    /// aim-down jump turn. For example, DownRight and DownFacingRight both give
    /// TurningRightToLeftJumpAimDownPose, so a straight-down aim has no separate pose when turning
    /// mid-jump.
    /// </summary>
    internal static IReadOnlyDictionary<SamusProjectileDirection, SamusPoseId> JumpingTurns { get; } = new Dictionary<SamusProjectileDirection, SamusPoseId>
    {
        [SamusProjectileDirection.UpFacingRight] = SamusPoseId.TurningRightToLeftJumpAimUpPose,
        [SamusProjectileDirection.UpRight] = SamusPoseId.TurningRightToLeftJumpAimDiagonalUpPose,
        [SamusProjectileDirection.Right] = SamusPoseId.TurningRightToLeftJumpPose,
        [SamusProjectileDirection.DownRight] = SamusPoseId.TurningRightToLeftJumpAimDownPose,
        [SamusProjectileDirection.DownFacingRight] = SamusPoseId.TurningRightToLeftJumpAimDownPose,
        [SamusProjectileDirection.DownFacingLeft] = SamusPoseId.TurningLeftToRightJumpAimDownPose,
        [SamusProjectileDirection.DownLeft] = SamusPoseId.TurningLeftToRightJumpAimDownPose,
        [SamusProjectileDirection.Left] = SamusPoseId.TurningLeftToRightJumpPose,
        [SamusProjectileDirection.UpLeft] = SamusPoseId.TurningLeftToRightJumpAimDiagonalUpPose,
        [SamusProjectileDirection.UpFacingLeft] = SamusPoseId.TurningLeftToRightJumpAimUpPose
    };

    /// <summary>
    /// Has the same ten keys as the jumping table and the falling variant of each pose. It also
    /// merges diagonal-down and straight-down aims into one aim-down turn per side, for example
    /// DownLeft and DownFacingLeft both give TurningLeftToRightFallingAimDownPose.
    /// </summary>
    internal static IReadOnlyDictionary<SamusProjectileDirection, SamusPoseId> FallingTurns { get; } = new Dictionary<SamusProjectileDirection, SamusPoseId>
    {
        [SamusProjectileDirection.UpFacingRight] = SamusPoseId.TurningRightToLeftFallingAimUpPose,
        [SamusProjectileDirection.UpRight] = SamusPoseId.TurningRightToLeftFallingAimDiagonalUpPose,
        [SamusProjectileDirection.Right] = SamusPoseId.TurningRightToLeftFallingPose,
        [SamusProjectileDirection.DownRight] = SamusPoseId.TurningRightToLeftFallingAimDownPose,
        [SamusProjectileDirection.DownFacingRight] = SamusPoseId.TurningRightToLeftFallingAimDownPose,
        [SamusProjectileDirection.DownFacingLeft] = SamusPoseId.TurningLeftToRightFallingAimDownPose,
        [SamusProjectileDirection.DownLeft] = SamusPoseId.TurningLeftToRightFallingAimDownPose,
        [SamusProjectileDirection.Left] = SamusPoseId.TurningLeftToRightFallingPose,
        [SamusProjectileDirection.UpLeft] = SamusPoseId.TurningLeftToRightFallingAimDiagonalUpPose,
        [SamusProjectileDirection.UpFacingLeft] = SamusPoseId.TurningLeftToRightFallingAimUpPose
    };

    /// <summary>
    /// Unlike the air tables, the down aims here land on diagonal-down poses. DownFacingRight gives
    /// TurningRightToLeftAimDiagonalDownPose, the same pose as DownRight, so there is no
    /// straight-down standing turn.
    /// </summary>
    internal static IdentityTable<SamusProjectileDirection, SamusPoseId> StandingTurns { get; } = new(new Dictionary<SamusProjectileDirection, SamusPoseId>
    {
        [SamusProjectileDirection.UpFacingRight] = SamusPoseId.TurningRightToLeftAimUpPose,
        [SamusProjectileDirection.UpRight] = SamusPoseId.TurningRightToLeftAimDiagonalUpPose,
        [SamusProjectileDirection.Right] = SamusPoseId.TurningRightToLeftPose,
        [SamusProjectileDirection.DownRight] = SamusPoseId.TurningRightToLeftAimDiagonalDownPose,
        [SamusProjectileDirection.DownFacingRight] = SamusPoseId.TurningRightToLeftAimDiagonalDownPose,
        [SamusProjectileDirection.DownFacingLeft] = SamusPoseId.TurningLeftToRightAimDiagonalDownPose,
        [SamusProjectileDirection.DownLeft] = SamusPoseId.TurningLeftToRightAimDiagonalDownPose,
        [SamusProjectileDirection.Left] = SamusPoseId.TurningLeftToRightPose,
        [SamusProjectileDirection.UpLeft] = SamusPoseId.TurningLeftToRightAimDiagonalUpPose,
        [SamusProjectileDirection.UpFacingLeft] = SamusPoseId.TurningLeftToRightAimUpPose
    });

    /// <summary>
    /// Has the same shape as the standing table, with crouching poses. Straight-down aims collapse
    /// onto the diagonal-down crouching turn for their side, while straight-up aims keep their own
    /// aim-up poses.
    /// </summary>
    internal static IdentityTable<SamusProjectileDirection, SamusPoseId> CrouchingTurns { get; } = new(new Dictionary<SamusProjectileDirection, SamusPoseId>
    {
        [SamusProjectileDirection.UpFacingRight] = SamusPoseId.TurningRightToLeftCrouchingAimUpPose,
        [SamusProjectileDirection.UpRight] = SamusPoseId.TurningRightToLeftCrouchingAimDiagonalUpPose,
        [SamusProjectileDirection.Right] = SamusPoseId.TurningRightToLeftCrouchingPose,
        [SamusProjectileDirection.DownRight] = SamusPoseId.TurningRightToLeftCrouchingAimDiagonalDownPose,
        [SamusProjectileDirection.DownFacingRight] = SamusPoseId.TurningRightToLeftCrouchingAimDiagonalDownPose,
        [SamusProjectileDirection.DownFacingLeft] = SamusPoseId.TurningLeftToRightCrouchingAimDiagonalDownPose,
        [SamusProjectileDirection.DownLeft] = SamusPoseId.TurningLeftToRightCrouchingAimDiagonalDownPose,
        [SamusProjectileDirection.Left] = SamusPoseId.TurningLeftToRightCrouchingPose,
        [SamusProjectileDirection.UpLeft] = SamusPoseId.TurningLeftToRightCrouchingAimDiagonalUpPose,
        [SamusProjectileDirection.UpFacingLeft] = SamusPoseId.TurningLeftToRightCrouchingAimUpPose
    });

    /// <summary>
    /// Has only six keys, with no UpFacing or DownFacing entries, so a straight up or down aim
    /// finds nothing here. Values are mirrored: UpRight gives MoonwalkTurnToSpinJumpAimUpLeftPose
    /// and Left gives MoonwalkTurnToSpinJumpRightPose.
    /// </summary>
    internal static IReadOnlyDictionary<SamusProjectileDirection, SamusPoseId> MoonwalkTurnToSpinJumps { get; } = new Dictionary<SamusProjectileDirection, SamusPoseId>
    {
        [SamusProjectileDirection.UpRight] = SamusPoseId.MoonwalkTurnToSpinJumpAimUpLeftPose,
        [SamusProjectileDirection.Right] = SamusPoseId.MoonwalkTurnToSpinJumpLeftPose,
        [SamusProjectileDirection.DownRight] = SamusPoseId.MoonwalkTurnToSpinJumpAimDownLeftPose,
        [SamusProjectileDirection.DownLeft] = SamusPoseId.MoonwalkTurnToSpinJumpAimDownRightPose,
        [SamusProjectileDirection.Left] = SamusPoseId.MoonwalkTurnToSpinJumpRightPose,
        [SamusProjectileDirection.UpLeft] = SamusPoseId.MoonwalkTurnToSpinJumpAimUpRightPose
    };

    /// <summary>
    /// Straight-up aims do not use a ran-into-wall pose; UpFacingRight gives
    /// StandingAimUpRightPose. Straight-down aims fall back to the plain RanIntoWallRightPose or
    /// RanIntoWallLeftPose, while diagonal-down aims keep their aim-down wall poses.
    /// </summary>
    internal static IdentityTable<SamusProjectileDirection, SamusPoseId> WallStops { get; } = new(new Dictionary<SamusProjectileDirection, SamusPoseId>
    {
        [SamusProjectileDirection.UpFacingRight] = SamusPoseId.StandingAimUpRightPose,
        [SamusProjectileDirection.UpRight] = SamusPoseId.RanIntoWallAimUpRightPose,
        [SamusProjectileDirection.Right] = SamusPoseId.RanIntoWallRightPose,
        [SamusProjectileDirection.DownFacingRight] = SamusPoseId.RanIntoWallRightPose,
        [SamusProjectileDirection.DownRight] = SamusPoseId.RanIntoWallAimDownRightPose,
        [SamusProjectileDirection.DownFacingLeft] = SamusPoseId.RanIntoWallLeftPose,
        [SamusProjectileDirection.Left] = SamusPoseId.RanIntoWallLeftPose,
        [SamusProjectileDirection.DownLeft] = SamusPoseId.RanIntoWallAimDownLeftPose,
        [SamusProjectileDirection.UpLeft] = SamusPoseId.RanIntoWallAimUpLeftPose,
        [SamusProjectileDirection.UpFacingLeft] = SamusPoseId.StandingAimUpLeftPose
    });

    /// <summary>
    /// Each value pairs two poses, and only Right and Left hold two different ones: NormalLanding
    /// first and FiringLanding second. Every other direction repeats one pose in both slots, so the
    /// choice between slots only matters for a level aim. Straight-down aims use the normal landing
    /// for their side.
    /// </summary>
    internal static IdentityTable<SamusProjectileDirection, SamusLandingChoice> Landings { get; } = new(new Dictionary<SamusProjectileDirection, SamusLandingChoice>
    {
        [SamusProjectileDirection.UpFacingRight] = new(SamusPoseId.LandingAimUpRightPose, SamusPoseId.LandingAimUpRightPose),
        [SamusProjectileDirection.UpRight] = new(SamusPoseId.LandingAimDiagonalUpRightPose, SamusPoseId.LandingAimDiagonalUpRightPose),
        [SamusProjectileDirection.Right] = new(SamusPoseId.NormalLandingRightPose, SamusPoseId.FiringLandingRightPose),
        [SamusProjectileDirection.DownRight] = new(SamusPoseId.LandingAimDiagonalDownRightPose, SamusPoseId.LandingAimDiagonalDownRightPose),
        [SamusProjectileDirection.DownFacingRight] = new(SamusPoseId.NormalLandingRightPose, SamusPoseId.NormalLandingRightPose),
        [SamusProjectileDirection.DownFacingLeft] = new(SamusPoseId.NormalLandingLeftPose, SamusPoseId.NormalLandingLeftPose),
        [SamusProjectileDirection.DownLeft] = new(SamusPoseId.LandingAimDiagonalDownLeftPose, SamusPoseId.LandingAimDiagonalDownLeftPose),
        [SamusProjectileDirection.Left] = new(SamusPoseId.NormalLandingLeftPose, SamusPoseId.FiringLandingLeftPose),
        [SamusProjectileDirection.UpLeft] = new(SamusPoseId.LandingAimDiagonalUpLeftPose, SamusPoseId.LandingAimDiagonalUpLeftPose),
        [SamusProjectileDirection.UpFacingLeft] = new(SamusPoseId.LandingAimUpLeftPose, SamusPoseId.LandingAimUpLeftPose)
    });
}
