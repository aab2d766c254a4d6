using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The lift a bomb's blast gives Samus: launched upward at the medium's bomb-jump speed, carried
/// toward the blast's side when it went off beside her, and rising until her rise turns into a
/// fall or she meets a block, when the bomb jump ends.
/// </summary>
internal static partial class SamusBombJumpMovement
{
    /// <summary>The first pass: the launch, with no move yet.</summary>
    internal static BombJumpMovementResult Start(SamusState samus)
    {
        Ensure.NotNull(samus);
        samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.Rising(
            SamusVerticalMotion.BombJump(samus.LiquidPhysics.DetermineMovementMedium(samus)));
        samus.BombJumpPhase = SamusBombJumpPhase.Rising;
        return new BombJumpMovementResult(null);
    }

    /// <summary>
    /// One frame of the rise. A frame that moves down or meets a block ends the bomb jump; one
    /// that moves down without landing reports a fall with no floor under her.
    /// </summary>
    internal static BombJumpMovementResult Step(SamusTerrain terrain, SamusState samus, int frameCounter)
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);

        if (samus.BombJump?.Direction is SamusBombJumpDirection.Left or SamusBombJumpDirection.Right)
        {
            SamusHorizontalSpeedState speed = samus.HorizontalSpeed;
            speed.SelectSpeedsFor(samus.LiquidPhysics.DetermineMovementMedium(samus));
            AerialBaseSpeedResult aerial = speed.CalculateAerialBaseSpeed(SamusPoseMetadata.ReadMovementType(samus));
            SamusTerrainMoves.MoveStoppingAtWalls(terrain, samus, SamusHorizontalDisplacement.Toward(
                samus.BombJump?.Direction == SamusBombJumpDirection.Left ? HorizontalDirection.Left : HorizontalDirection.Right,
                samus,
                aerial.Speed));
        }

        BombJumpRise rise = Rise(terrain, samus, frameCounter);
        if (!rise.MovedDown && !rise.Result.Collided)
        {
            return new BombJumpMovementResult(rise.Result);
        }

        samus.BombJump = null;
        samus.BombJumpPhase = null;
        samus.BombJumpPoseInputLocked = false;
        return new BombJumpMovementResult(rise.Result, rise.MovedDown && !rise.Result.Collided);
    }

    private static BombJumpRise Rise(SamusTerrain terrain, SamusState samus, int frameCounter)
    {
        BlockMoveResult moved = SamusAerialMovement.StepVerticalWithSpeedCalculations(
            terrain, samus, frameCounter, out _, out bool movedDown, SamusCeilingResponse.Immediate);
        return new BombJumpRise(moved, movedDown);
    }
}
